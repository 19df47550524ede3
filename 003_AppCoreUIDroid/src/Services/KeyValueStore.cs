/*
 * Stores each value under its StoreKey's name as a JSON string in one private preferences file.
 * Reading deserializes that string back to whatever type the caller asks for.
 */
using System.Text.Json;
using Android.Content;
using AppCore.Data.Entities;
using AppCore.Data.Repositories;

namespace AppCoreUI.Droid.Services
{
    /// <summary>
    /// Values kept as JSON in the app's shared preferences; a missing key reads as default.
    /// </summary>
    public class KeyValueStore : IKeyValueStore
    {
        private const string PreferencesName = "KeyValueStore";
        private readonly ISharedPreferences _preferences;

        public KeyValueStore(Context context)
        {
            _preferences = context.GetSharedPreferences(PreferencesName, FileCreationMode.Private);
        }

        public T Get<T>(KeyValuePair.StoreKey key)
        {
            var json = _preferences.GetString(key.ToString(), null);
            // A key that was never stored, or was removed, yields default(T): null for a reference
            // type, zero for a number.
            return json == null ? default(T) : JsonSerializer.Deserialize<T>(json);
        }

        public void Store<T>(KeyValuePair.StoreKey key, T value)
        {
            // Commit writes synchronously, so a Get right after it sees the value. A null
            // reference is stored as the JSON text null and reads back as null.
            _preferences.Edit().PutString(key.ToString(), JsonSerializer.Serialize(value)).Commit();
        }

        public void Remove(KeyValuePair.StoreKey key)
        {
            _preferences.Edit().Remove(key.ToString()).Commit();
        }
    }
}
