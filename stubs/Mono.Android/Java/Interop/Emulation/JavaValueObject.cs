// Stand-in for the Java side of Kotlin data classes that only hold values, and of enum constants without a Java-side class.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace Java.Interop.Emulation
{
    // Values by property name, the names read from the binding's constructor parameters.
    public sealed class JavaValueObject
    {
        readonly string[] names;
        readonly object[] values;

        JavaValueObject(string className, string[] names, object[] values)
        {
            ClassName = className;
            this.names = names;
            this.values = values;
        }

        public string ClassName { get; }

        int IndexOf(string name, bool required)
        {
            // Names match ignoring case, so getfoo reaches a value named Foo, whereas Java member
            // names are case-sensitive.
            int i = Array.FindIndex(names, n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
            return i >= 0 || !required ? i : throw new KeyNotFoundException(ClassName + " has no value " + name);
        }

        internal static JavaValueObject Create(string className, Type binding, string sig, object[] args)
        {
            var ctors = binding.GetConstructors().Select(c => (c, r: c.GetCustomAttribute<RegisterAttribute>())).Where(x => x.r != null).ToList();
            var primary = ctors.OrderByDescending(x => x.c.GetParameters().Length).Select(x => x.c).FirstOrDefault();
            var used = ctors.FirstOrDefault(x => sig != null && x.r.Signature == sig).c
                ?? ctors.FirstOrDefault(x => x.c.GetParameters().Length == args.Length).c;
            var names = primary?.GetParameters().Select(p => p.Name).ToArray() ?? new string[0];
            var usedNames = used?.GetParameters().Select(p => p.Name).ToArray()
                ?? Enumerable.Range(1, args.Length).Select(n => "p" + n).ToArray();
            var vo = new JavaValueObject(className, names.Union(usedNames).ToArray(), null);
            var values = new object[vo.names.Length];
            for (int n = 0; n < args.Length; n++)
                values[vo.IndexOf(usedNames[n], true)] = args[n];
            return new JavaValueObject(className, vo.names, values);
        }

        internal bool TryInvoke(string name, object[] args, out object result)
        {
            result = null;
            int i;
            if (args.Length == 0 && name.StartsWith("get") && (i = IndexOf(name.Substring(3), false)) >= 0
                || args.Length == 0 && name.StartsWith("is") && (i = IndexOf(name.Substring(2), false)) >= 0)
                result = values[i];
            else if (args.Length == 1 && name.StartsWith("set") && (i = IndexOf(name.Substring(3), false)) >= 0)
                values[i] = args[0];
            else if (args.Length == 0 && name.StartsWith("component") && int.TryParse(name.Substring(9), out i) && i >= 1 && i <= values.Length)
                result = values[i - 1];
            else if (name == "copy" && args.Length == values.Length)
                result = new JavaValueObject(ClassName, names, (object[])args.Clone());
            else if (name == "equals" && args.Length == 1)
                result = Equals(args[0]);
            else if (name == "hashCode" && args.Length == 0)
                result = GetHashCode();
            else if (name == "toString" && args.Length == 0)
                result = ToString();
            else
                return false;
            return true;
        }

        internal static bool TryStatic(string className, string name, object[] args, out object result)
        {
            // Any string yields a constant, whereas Java's valueOf throws IllegalArgumentException
            // for a name the enum does not declare.
            result = name == "valueOf" && args.Length == 1 && args[0] is string s ? JavaEnumConstant.Get(className, s) : null;
            return result != null;
        }

        public override bool Equals(object obj) => obj is JavaValueObject o && o.ClassName == ClassName && o.values.SequenceEqual(values);
        /// <summary>
        /// The hash is seeded with the class name's hash, so the result differs from Kotlin's
        /// generated hashCode, which combines only the property hashes.
        /// </summary>
        public override int GetHashCode() => values.Aggregate(ClassName.GetHashCode(), (h, v) => h * 31 + (v?.GetHashCode() ?? 0));
        public override string ToString() => ClassName.Substring(ClassName.LastIndexOf('/') + 1) + "(" + string.Join(", ", names.Select((n, k) => n + "=" + values[k])) + ")";
    }

    // An enum constant of a class without a Java-side class: one object per name.
    public sealed class JavaEnumConstant
    {
        static readonly Dictionary<string, JavaEnumConstant> all = new Dictionary<string, JavaEnumConstant>();

        JavaEnumConstant(string className, string name) { ClassName = className; Name = name; }

        public string ClassName { get; }
        public string Name { get; }

        public static JavaEnumConstant Get(string className, string name)
        {
            lock (all) {
                if (!all.TryGetValue(className + "." + name, out var c))
                    all[className + "." + name] = c = new JavaEnumConstant(className, name);
                return c;
            }
        }

        public override string ToString() => Name;
    }
}
