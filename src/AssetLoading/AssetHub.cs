using ImageLibrary;
using SoundLibrary;

namespace AssetLoading
{
    internal class AssetHub
    {
        /// <summary>
        /// Creating these reads no files; assets load on first property access.
        /// </summary>
        private static GameImages images = new GameImages();
        private static SoundEffects sounds = new SoundEffects();

        public static GameImages Images
        {
            get
            {
                return images;
            }
        }

        public static SoundEffects Sounds
        {
            get
            {
                return sounds;
            }
        }
    }
}
