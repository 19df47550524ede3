// Stand-in for MvvmCross localization (MvvmCross.Localization): language binder over a JSON text file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using MvvmCross.Platform;

namespace MvvmCross.Localization
{
    public interface IMvxTextProvider
    {
        string GetText(string namespaceKey, string typeKey, string name);
    }

    public interface IMvxLanguageBinder
    {
        string GetText(string entryKey);
        string GetText(string entryKey, params object[] args);
    }

    // Texts from a JSON object {"Key": "Text", ...}; the namespace and type keys are not used (flat keys).
    public class MvxJsonTextProvider : IMvxTextProvider
    {
        readonly Dictionary<string, string> _texts;

        public MvxJsonTextProvider(string path)
            : this(JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)))
        {
        }

        public MvxJsonTextProvider(IDictionary<string, string> texts)
        {
            _texts = new Dictionary<string, string>(texts ?? new Dictionary<string, string>());
        }

        public bool TryGetText(out string textValue, string namespaceKey, string typeKey, string name)
            => _texts.TryGetValue(name, out textValue);

        // A missing entry gives the key back, so the screen still shows something.
        public string GetText(string namespaceKey, string typeKey, string name)
            => TryGetText(out var text, namespaceKey, typeKey, name) ? text : name;
    }

    public class MvxLanguageBinder : IMvxLanguageBinder
    {
        readonly string _namespaceName;
        readonly string _typeName;
        IMvxTextProvider _textProvider;

        public MvxLanguageBinder(string namespaceName = null, string typeName = null)
        {
            _namespaceName = namespaceName;
            _typeName = typeName;
        }

        public MvxLanguageBinder(IMvxTextProvider textProvider) : this()
        {
            _textProvider = textProvider;
        }

        IMvxTextProvider TextProvider => _textProvider ??= Mvx.Resolve<IMvxTextProvider>();

        public string GetText(string entryKey) => TextProvider.GetText(_namespaceName, _typeName, entryKey);

        public string GetText(string entryKey, params object[] args)
        {
            var format = GetText(entryKey);
            return args == null || args.Length == 0 ? format : string.Format(format, args);
        }
    }
}
