/*
 * Converts a file name into the Windows shell icon for its extension, for use in WPF bindings.
 * Convert asks the shell for an icon handle and copies it into a BitmapSource. It then destroys
 * the native handle. Conversion is one-way.
 */
using System;
using System.Windows.Data;
using System.Windows.Interop;
using System.Windows.Media.Imaging;

namespace Contacts.ApplicationLayer.Converters
{
    public class TextToImageConverter : IValueConverter
    {
        #region Variables

        private const uint FLAG_ICON = 0x100;
        private const uint FLAG_USEFILEATTRIBUTES = 0x000000010;
        private const uint FLAG_FILE_ATTRIBUTE_NORMAL = 0x000000080;
        /// <summary>
        /// ICON requests an icon handle. USEFILEATTRIBUTES makes the shell use the extension and
        /// the normal-file attribute instead of opening a real file, so the file need not exist.
        /// </summary>
        private const uint flags = FLAG_ICON |
                FLAG_USEFILEATTRIBUTES;

        #endregion


        #region Native interop

        [System.Runtime.InteropServices.DllImport("Shell32.dll")]
        static extern IntPtr
         SHGetFileInfo(string pszPath, uint dwFileAttributes,
                        ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);

        /// <summary>
        /// The layout must match the native structure. The two strings are marshalled as fixed
        /// buffers of 256 and 80 characters.
        /// </summary>
        struct SHFILEINFO
        {
            public const int NAMESIZE = 80;
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [System.Runtime.InteropServices.MarshalAs(
                     System.Runtime.InteropServices.UnmanagedType.ByValTStr,
                     SizeConst = 256)]
            public string szDisplayName;
            [System.Runtime.InteropServices.MarshalAs(
                     System.Runtime.InteropServices.UnmanagedType.ByValTStr,
                     SizeConst = NAMESIZE)]
            public string szTypeName;
        };

        [System.Runtime.InteropServices.DllImport("User32.dll")]
        static extern int DestroyIcon(IntPtr hIcon);

        #endregion


        #region Converter members

        public object Convert(object value, Type targetType, object parameter,
                              System.Globalization.CultureInfo culture)
        {
            SHFILEINFO shfi = new SHFILEINFO();
            // Only the extension is passed, so "report.pdf" is looked up as ".pdf". The struct
            // size tells the shell how much it may write.
            SHGetFileInfo(System.IO.Path.GetExtension((string)value), FLAG_FILE_ATTRIBUTE_NORMAL, ref shfi,
                (uint)System.Runtime.InteropServices.Marshal.SizeOf(shfi), flags);

            // Get icon.
            BitmapSource bs = Imaging.CreateBitmapSourceFromHIcon(shfi.hIcon, System.Windows.Int32Rect.Empty,
                BitmapSizeOptions.FromEmptyOptions());
            // The pixels have already been copied into the BitmapSource, so the handle can be
            // freed. Without this, every conversion would leave an icon handle allocated.
            DestroyIcon(shfi.hIcon); // Cleanup.

            return bs;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
                              System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
