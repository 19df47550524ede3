namespace AppCore.Data.Entities
{
    /// <summary>
    /// A message for the user.
    /// </summary>
    public class UserMessagePayload
    {
        public string Title { get; set; }
    }
}
