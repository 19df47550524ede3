// Stand-in for Android.Runtime.JavaList<T> and JavaDictionary<K,V> of the Xamarin.Android runtime: managed views of java/util/List and Map.
using System;
using System.Collections;
using System.Collections.Generic;
using Java.Interop.Emulation;

namespace Android.Runtime
{
    // A live view of a Java list: reads and writes go to the Java-side list. A view is not the Java object's wrapper (DoNotRegister).
    public class JavaList<T> : Java.Lang.Object, IList<T>
    {
        public JavaList(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer | JniHandleOwnership.DoNotRegister)
        {
        }

        IList Java => (IList)Jvm.Deref(Handle);

        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
            => handle == IntPtr.Zero ? null : new JavaList<T>(handle, transfer);

        public static IntPtr ToLocalJniHandle(IList<T> items)
        {
            if (items == null)
                return IntPtr.Zero;
            if (items is JavaList<T> j)
                return JNIEnv.NewGlobalRef(j.Handle);
            var list = new List<object>();
            foreach (var item in items)
                list.Add(Jvm.ToJava(item));
            return Jvm.NewLocalRef(list);
        }

        public T this[int index] {
            get => (T)Jvm.ToManaged(Java[index], typeof(T));
            set => Java[index] = Jvm.ToJava(value);
        }

        public int Count => Java.Count;
        public bool IsReadOnly => false;
        public void Add(T item) => Java.Add(Jvm.ToJava(item));
        public void Clear() => Java.Clear();
        public bool Contains(T item) => IndexOf(item) >= 0;
        public int IndexOf(T item) => Java.IndexOf(Jvm.ToJava(item));
        public void Insert(int index, T item) => Java.Insert(index, Jvm.ToJava(item));
        public void RemoveAt(int index) => Java.RemoveAt(index);

        public bool Remove(T item)
        {
            int i = IndexOf(item);
            if (i >= 0)
                RemoveAt(i);
            return i >= 0;
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            for (int n = 0; n < Count; n++)
                array[arrayIndex + n] = this[n];
        }

        public IEnumerator<T> GetEnumerator()
        {
            for (int n = 0; n < Count; n++)
                yield return this[n];
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class JavaDictionary<K, V> : Java.Lang.Object
    {
        // A new java/util/HashMap holding a copy of the entries.
        public static IntPtr ToLocalJniHandle(IDictionary<K, V> dictionary)
        {
            if (dictionary == null)
                return IntPtr.Zero;
            var map = new Dictionary<object, object>();
            foreach (var e in dictionary)
                map[Jvm.ToJava(e.Key)] = Jvm.ToJava(e.Value);
            return Jvm.NewLocalRef(map);
        }
    }
}
