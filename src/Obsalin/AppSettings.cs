namespace Obsalin
{
    public class AppSettings
    {
        private string phoneFormat;
        /// <summary>
        /// Удалить + (+44 = 44)
        /// Установить код страны например 44
        /// </summary>
        public string PhoneFormat { get => phoneFormat; set => phoneFormat = value; }
        private string filterPhoneInitial;
        /// <summary>
        /// Номер телефона начинается с 
        /// </summary>
        public string FilterPhoneInitial { get => filterPhoneInitial; set => filterPhoneInitial = value; }
        private string username;
        public string Username { get => username; set => username = value; }
        private string password;
        public string Password { get => password; set => password = value; }
        private bool isSaveOnlyHasPhone;
        /// <summary>
        /// Пропускать в сохранении, чьи автобоксеры не указали телефон
        /// </summary>
        public bool IsSaveOnlyHasPhone { get => isSaveOnlyHasPhone; set => isSaveOnlyHasPhone = value; }
        private int intervalListMin;
        /// <summary>
        /// Минимальный интервал времени получения списка автобоксеров (Минут)
        /// </summary>
        public int IntervalListMin { get => intervalListMin; set => intervalListMin = value; }
        private int intervalListMax;
        /// <summary>
        /// Максимальный интервал времени получения списка автобоксеров (Минут)
        /// </summary>
        public int IntervalListMax { get => intervalListMax; set => intervalListMax = value; }
        private int intervalNextPageMin;
        /// <summary>
        /// Минимальный интервал времени перехода на следующую страницу (Секунд)
        /// </summary>
        public int IntervalNextPageMin { get => intervalNextPageMin; set => intervalNextPageMin = value; }
        private int intervalNextPageMax;
        /// <summary>
        /// Максимальный интервал времени перехода на следующую страницу (Секунд)
        /// </summary>
        public int IntervalNextPageMax { get => intervalNextPageMax; set => intervalNextPageMax = value; }
        private int intervalDetailMin;
        /// <summary>
        /// Минимальный интервал времени перехода на страницу автобоксера (Секунд)
        /// </summary>
        public int IntervalDetailMin { get => intervalDetailMin; set => intervalDetailMin = value; }
        private int intervalDetailMax;
        /// <summary>
        /// Максимальный интервал времени перехода на страницу автобоксера (Секунд)
        /// </summary>
        public int IntervalDetailMax { get => intervalDetailMax; set => intervalDetailMax = value; }
        private string filterUrls;
        /// <summary>
        /// Все объявления/объявления в указанном населенном пункте
        /// </summary>
        public string FilterUrls { get => filterUrls; set => filterUrls = value; }

        public AppSettings()
        {
            Username = "";
            Password = "";
            PhoneFormat = "";
            FilterPhoneInitial = "";
            IsSaveOnlyHasPhone = false;
            IntervalListMin = 1;
            IntervalListMax = 5;
            IntervalNextPageMin = 1;
            IntervalNextPageMax = 5;
            IntervalDetailMin = 1;
            IntervalDetailMax = 5;
            FilterUrls = "";
        }
    }
}
