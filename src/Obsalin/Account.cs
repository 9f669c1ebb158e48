namespace Obsalin
{
    /// <summary>
    /// Code and Id together name this account's session file, as Code_Id.json.
    /// </summary>
    public class Account
    {
        public string Code { get; set; }
        public string Id { get; set; }
    }
}
