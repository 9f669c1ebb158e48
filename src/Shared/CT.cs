namespace Obsalin.Shared
{
    /// <summary>The texts of the buttons (Sunny.UI's BaseConfig reads CT.json beside the program, if any).</summary>
    public class CT
    {
        private string start;
        public string Start { get => start; set => start = value; }
        private string stop;
        public string Stop { get => stop; set => stop = value; }

        public CT()
        {
            Start = "Start";
            Stop = "Stop";
        }
    }
}
