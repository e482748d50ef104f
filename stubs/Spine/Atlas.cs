// Stand-in for the Spine runtime's data classes (texture atlas): only the members the serializer
// reads and writes, with no logic of their own.
namespace Spine
{
    public enum Format { Alpha, Intensity, LuminanceAlpha, RGB565, RGBA4444, RGB888, RGBA8888 }

    public enum TextureFilter { Nearest, Linear, MipMap, MipMapNearestNearest, MipMapLinearNearest, MipMapNearestLinear, MipMapLinearLinear }

    public enum TextureWrap { MirroredRepeat, ClampToEdge, Repeat }

    public class AtlasPage
    {
        public string name;
        public Format format;
        public TextureFilter minFilter, magFilter;
        public TextureWrap uWrap, vWrap;
        public string materialName;
        public int width, height;
    }

    public class AtlasRegion
    {
        public AtlasPage page;
        public string name;
        public int x, y, width, height;
        public float u, v, u2, v2, offsetX, offsetY;
        public int originalWidth, originalHeight, index;
        public bool rotate;
        public int[] splits, pads;
    }
}
