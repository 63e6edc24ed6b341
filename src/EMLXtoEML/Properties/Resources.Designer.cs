namespace EMLXtoEML.Properties {
		using System.Runtime.CompilerServices;


	using System.Diagnostics;
	using System.Resources;
	using System.Globalization;



    /// <summary>
    /// Typed accessors over the embedded resource file of this assembly; each image getter looks a
    /// key up through StringTable.StringLookup rather than using a literal name.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

    internal class Resources {

        /// <summary>
        /// Created lazily on first use and then reused; two threads racing on first access may each
        /// build one, and the last assignment wins, which is harmless because both read the same
        /// resources.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

		/// <summary>
		/// Null by default, which makes ResourceManager use the current UI culture for every
		/// lookup.
		/// </summary>
		private static global::System.Globalization.CultureInfo resourceCulture;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]

        internal static global::System.Resources.ResourceManager ResourceManager {

            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the manifest resource name of the embedded
                    // .resources file; renaming the namespace or the file without updating this
                    // string makes every getter fail to find its resource.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EMLXtoEML.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]

        internal static global::System.Globalization.CultureInfo Culture {

            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return resourceCulture;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                // Changing this affects all later lookups from every getter, since the field is
                // static and shared.
                resourceCulture = value;
            }
        }

    		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static global::System.Drawing.Bitmap GetImageResource01() {
            // GetObject returns null when the key is not found, and the cast then yields null
            // rather than throwing; a resource that exists but is not a Bitmap makes the cast
            // throw InvalidCastException.
            object o = ResourceManager.GetObject(StringTable.StringLookup.GetString(6012), resourceCulture);
            // Each call can return a new Bitmap object, so callers that keep several results hold
            // several images.
            return ((global::System.Drawing.Bitmap)(o));
        }

    		[MethodImpl(MethodImplOptions.NoInlining)]
    		internal static global::System.Drawing.Bitmap GetImageResource02() {
            object o = ResourceManager.GetObject(StringTable.StringLookup.GetString(6032), resourceCulture);
            return ((global::System.Drawing.Bitmap)(o));
        }

    		[MethodImpl(MethodImplOptions.NoInlining)]
    		internal static global::System.Drawing.Bitmap GetImageResource03() {
            object o = ResourceManager.GetObject(StringTable.StringLookup.GetString(6054), resourceCulture);
            return ((global::System.Drawing.Bitmap)(o));
        }

    		[MethodImpl(MethodImplOptions.NoInlining)]
    		internal static global::System.Drawing.Bitmap GetImageResource04() {
            object o = ResourceManager.GetObject(StringTable.StringLookup.GetString(6080), resourceCulture);
            return ((global::System.Drawing.Bitmap)(o));
        }

    		[MethodImpl(MethodImplOptions.NoInlining)]
    		internal static global::System.Drawing.Bitmap GetImageResource05() {
            object o = ResourceManager.GetObject(StringTable.StringLookup.GetString(6104), resourceCulture);
            return ((global::System.Drawing.Bitmap)(o));
        }

    		[MethodImpl(MethodImplOptions.NoInlining)]
    		internal static global::System.Drawing.Bitmap GetImageResource06() {
            object o = ResourceManager.GetObject(StringTable.StringLookup.GetString(6130), resourceCulture);
            return ((global::System.Drawing.Bitmap)(o));
        }

    		[MethodImpl(MethodImplOptions.NoInlining)]
    		internal static global::System.Drawing.Bitmap GetImageResource07() {
            object o = ResourceManager.GetObject(StringTable.StringLookup.GetString(6148), resourceCulture);
            return ((global::System.Drawing.Bitmap)(o));
        }

    		[MethodImpl(MethodImplOptions.NoInlining)]
    		internal static global::System.Drawing.Bitmap GetImageResource08() {
            object o = ResourceManager.GetObject(StringTable.StringLookup.GetString(6174), resourceCulture);
            return ((global::System.Drawing.Bitmap)(o));
        }

    		[MethodImpl(MethodImplOptions.NoInlining)]
    		internal static global::System.Drawing.Bitmap GetImageResource09() {
            object o = ResourceManager.GetObject(StringTable.StringLookup.GetString(6202), resourceCulture);
            return ((global::System.Drawing.Bitmap)(o));
        }

    		[MethodImpl(MethodImplOptions.NoInlining)]
    		internal static global::System.Drawing.Bitmap GetImageResource10() {
            object o = ResourceManager.GetObject(StringTable.StringLookup.GetString(6224), resourceCulture);
            return ((global::System.Drawing.Bitmap)(o));
        }

    		[MethodImpl(MethodImplOptions.NoInlining)]
    		internal static global::System.Drawing.Bitmap GetImageResource11() {
            object o = ResourceManager.GetObject(StringTable.StringLookup.GetString(6250), resourceCulture);
            return ((global::System.Drawing.Bitmap)(o));
        }

    		[MethodImpl(MethodImplOptions.NoInlining)]
    		internal static global::System.Drawing.Bitmap GetImageResource12() {
            object o = ResourceManager.GetObject(StringTable.StringLookup.GetString(6272), resourceCulture);
            return ((global::System.Drawing.Bitmap)(o));
        }

    		[MethodImpl(MethodImplOptions.NoInlining)]
    		internal static global::System.Drawing.Bitmap GetImageResource13() {
            object o = ResourceManager.GetObject(StringTable.StringLookup.GetString(6296), resourceCulture);
            return ((global::System.Drawing.Bitmap)(o));
        }

    		[MethodImpl(MethodImplOptions.NoInlining)]
    		internal static global::System.Drawing.Bitmap GetImageResource14() {
            object o = ResourceManager.GetObject(StringTable.StringLookup.GetString(6316), resourceCulture);
            return ((global::System.Drawing.Bitmap)(o));
        }

    		[MethodImpl(MethodImplOptions.NoInlining)]
    		internal static global::System.Drawing.Bitmap GetImageResource15() {
            // This image is used as the About dialog logo; the picture box is set to AutoSize, so
            // the bitmap's own dimensions decide the final size of the logo area.
            object o = ResourceManager.GetObject(StringTable.StringLookup.GetString(6328), resourceCulture);
            return ((global::System.Drawing.Bitmap)(o));
        }

    		[MethodImpl(MethodImplOptions.NoInlining)]
    		internal static global::System.Drawing.Bitmap GetImageResource16() {
            object o = ResourceManager.GetObject(StringTable.StringLookup.GetString(6342), resourceCulture);
            return ((global::System.Drawing.Bitmap)(o));
        }

    		[MethodImpl(MethodImplOptions.NoInlining)]
    		internal static global::System.Drawing.Bitmap GetImageResource17() {
            object o = ResourceManager.GetObject(StringTable.StringLookup.GetString(6364), resourceCulture);
            return ((global::System.Drawing.Bitmap)(o));
        }
    }
}
