/*
 * Autocapitalization modes for text input: none, words, sentences, or all characters.
 */
namespace AppCore.Adapters
{
    public enum AutocapitalizationType
    {
        None,
        Words,
        Sentences,
        AllCharacters
    }
}
