// Stand-in for ThreeTen.BP (the ThreeTenBP binding): Instant and OffsetDateTime as managed peers holding a point in time.
using System;
using System.Globalization;
using Android.Runtime;

namespace ThreeTen.BP
{
    [Register("org/threeten/bp/Instant", DoNotGenerateAcw = true)]
    public sealed class Instant : Java.Lang.Object
    {
        Instant(DateTimeOffset value) { Value = value.ToUniversalTime(); }

        internal Instant(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public DateTimeOffset Value { get; }

        // ISO-8601 text such as 2024-05-01T12:30:00Z.
        [Register("parse", "(Ljava/lang/CharSequence;)Lorg/threeten/bp/Instant;", "")]
        public static Instant Parse(string text)
            => new Instant(DateTimeOffset.Parse(text ?? throw new ArgumentNullException(nameof(text)), CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal));

        /// <summary>
        /// Half a second prints as 12:30:00.5Z here, while ThreeTenBP pads the fraction to three,
        /// six or nine digits, giving 12:30:00.500Z.
        /// </summary>
        [Register("toString", "()Ljava/lang/String;", "")]
        public override string ToString() => Value.UtcDateTime.ToString("yyyy-MM-dd'T'HH:mm:ss.FFFFFFF'Z'", CultureInfo.InvariantCulture).Replace(".Z", "Z");
    }

    [Register("org/threeten/bp/OffsetDateTime", DoNotGenerateAcw = true)]
    public sealed class OffsetDateTime : Java.Lang.Object
    {
        internal OffsetDateTime(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
