/*
 * Wraps opaque native handles to typed values and reads them through an INativeProvider. A
 * disposable FenlarioConstants root gives child FenlarioConst values through GetConst, and
 * GetField reaches nested fields. The Is* checks report the native type, and the As* readers
 * convert values to managed types. Every extension on FenlarioConst returns a default for a null
 * instance, so chained lookups yield defaults instead of throwing.
 */
namespace ObmeVia
{
    /// <summary>
    /// Holds the provider and handle that the extension methods use; the constructors are internal,
    /// so only this assembly creates instances.
    /// </summary>
    public class FenlarioConstBase
    {
        internal readonly INativeProvider _native;
        internal readonly System.IntPtr _handle;


        internal FenlarioConstBase(INativeProvider native, System.IntPtr handle)
        {
            _native = native;
            _handle = handle;
        }

    }

    public class FenlarioConstants : FenlarioConstBase, System.IDisposable
    {
        internal FenlarioConstants(INativeProvider native, System.IntPtr handle) : base(native, handle)
        {

        }

        /// <summary>
        /// Hands the root handle back to the provider's ReleaseConst; FenlarioConst has no release
        /// of its own.
        /// </summary>
        public void Dispose()
        {
            _native.ReleaseConst(_handle);
        }

    }

    public class FenlarioConst : FenlarioConstBase
    {
        internal FenlarioConst(INativeProvider native, System.IntPtr handle) : base(native, handle)
        {


        }
    }


    public static class FenlarioConstExtensions
    {
        /// <summary>
        /// Unlike the other extensions, this one has no null check, so a null jcc throws a
        /// NullReferenceException.
        /// </summary>
        public static FenlarioConst GetConst(this FenlarioConstants jcc, string key)
        {
            return jcc._native.GetConst(jcc._handle, key);
        }

        /// <returns><c>true</c> if this instance is int; otherwise, <c>false</c>.</returns>
        public static bool IsInt(this FenlarioConst jc)
        {
            return jc != null && jc._native.IsInt(jc._handle);
        }

        /// <returns><c>true</c> if this instance is bool; otherwise, <c>false</c>.</returns>
        public static bool IsBool(this FenlarioConst jc)
        {
            return jc != null && jc._native.IsBool(jc._handle);
        }

        /// <returns><c>true</c> if this instance is string; otherwise, <c>false</c>.</returns>
        public static bool IsString(this FenlarioConst jc)
        {
            return jc != null && jc._native.IsString(jc._handle);
        }

        /// <returns><c>true</c> if this instance is struct; otherwise, <c>false</c>.</returns>
        public static bool IsStruct(this FenlarioConst jc)
        {
            return jc != null && jc._native.IsStruct(jc._handle);
        }

        /// <returns><c>true</c> if this instance is list; otherwise, <c>false</c>.</returns>
        public static bool IsList(this FenlarioConst jc)
        {
            return jc != null && jc._native.IsList(jc._handle);
        }

        /// <summary>
        /// A null instance yields 0, which looks the same as a stored zero; IsInt tells the two
        /// cases apart.
        /// </summary>
        public static int AsInt(this FenlarioConst jc)
        {
            return jc == null ? 0 : jc._native.AsInt(jc._handle);
        }

        public static bool AsBool(this FenlarioConst jc)
        {
            return jc != null && jc._native.AsBool(jc._handle);
        }

        /// <summary>
        /// Yields an empty string both for a null instance and when the provider returns null.
        /// </summary>
        public static string AsString(this FenlarioConst jc)
        {
            var s = jc?._native.AsString(jc._handle);

            return s ?? "";
        }

        public static FenlarioConst GetField(this FenlarioConst jc, string key)
        {
            return jc?._native.GetField(jc._handle, key);
        }

        /// <summary>
        /// Goes through the same native GetField lookup as GetField, passing key unchanged.
        /// </summary>
        public static FenlarioConst ListElement(this FenlarioConst jc, string key)
        {
            return jc?._native.GetField(jc._handle, key);

        }
    }
}
