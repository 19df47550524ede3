namespace AppCore.Data.Entities
{
    /// <summary>
    /// A message for the user, with an optional title.
    /// </summary>
    public class UserMessagePayload
    {
        public string Title { get; set; }
        public string Message { get; set; }
    }
}
