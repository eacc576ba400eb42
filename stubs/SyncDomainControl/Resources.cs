// Stand-in for the resources of the maker's sync domain control library (SyncDomainControl): the
// lock and status icons of the scan controllers list. The pictures are not to be had; each is a
// blank (transparent) 16 x 16 placeholder icon.
using System.Drawing;
using System.IO;

namespace SyncDomainControl.Properties
{
    public static class Resources
    {
        public static Icon Unlocked => BlankIcon();
        public static Icon Locked => BlankIcon();
        public static Icon LockedByOther => BlankIcon();
        public static Icon Lock => BlankIcon();
        public static Icon LockDisabled => BlankIcon();
        public static Icon Unlock => BlankIcon();
        public static Icon UnlockDisabled => BlankIcon();
        public static Icon UnlockNotAllowed => BlankIcon();

        /// <summary>
        /// A 16 x 16, 32 bits per pixel icon file whose pixels are all transparent.
        /// </summary>
        private static Icon BlankIcon()
        {
            const int side = 16, pixels = side * side * 4, mask = side * 4;
            var stream = new MemoryStream();
            var w = new BinaryWriter(stream);
            w.Write((short)0); w.Write((short)1); w.Write((short)1);                   // icon directory, one image
            w.Write((byte)side); w.Write((byte)side); w.Write((byte)0); w.Write((byte)0);
            w.Write((short)1); w.Write((short)32); w.Write(40 + pixels + mask); w.Write(22);
            w.Write(40); w.Write(side); w.Write(side * 2); w.Write((short)1); w.Write((short)32);
            w.Write(0); w.Write(pixels + mask); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
            w.Write(new byte[pixels]);                                                  // colour and alpha: all zero
            for (int i = 0; i < mask; i++)
            {
                w.Write((byte)0xFF);                                                    // AND mask: transparent
            }
            stream.Position = 0;
            return new Icon(stream);
        }
    }
}
