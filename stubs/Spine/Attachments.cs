// Stand-in for the Spine runtime's data classes (attachments): only the members the serializer
// reads and writes, with no logic of their own.
namespace Spine
{
    /// <summary>
    /// Here an attachment can be built with no name, and Name stays settable; in the Spine runtime
    /// the name is passed to the constructor, which throws when it is null.
    /// </summary>
    public class Attachment
    {
        public string Name { get; set; }
    }

    public class BoundingBoxAttachment : Attachment
    {
        public float[] vertices;
    }

    public class RegionAttachment : Attachment
    {
        public float x, y, rotation, scaleX, scaleY, width, height;
        public float regionOffsetX, regionOffsetY, regionWidth, regionHeight, regionOriginalWidth, regionOriginalHeight;
        public float[] offset, uvs;
        public float r, g, b, a;
        public string Path { get; set; }
        public AtlasRegion RendererObject { get; set; }
    }

    public class MeshAttachment : Attachment
    {
        public float[] vertices, uvs, regionUVs;
        public int[] triangles;
        public float regionOffsetX, regionOffsetY, regionWidth, regionHeight, regionOriginalWidth, regionOriginalHeight;
        public float r, g, b, a;
        public string Path { get; set; }
        public AtlasRegion RendererObject { get; set; }
        public float RegionU { get; set; }
        public float RegionV { get; set; }
        public float RegionU2 { get; set; }
        public float RegionV2 { get; set; }
        public bool RegionRotate { get; set; }
        public int HullLength { get; set; }
        public int[] Edges { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
    }

    public class SkinnedMeshAttachment : Attachment
    {
        public int[] bones;
        public float[] weights, uvs, regionUVs;
        public int[] triangles;
        public float regionOffsetX, regionOffsetY, regionWidth, regionHeight, regionOriginalWidth, regionOriginalHeight;
        public float r, g, b, a;
        public string Path { get; set; }
        public AtlasRegion RendererObject { get; set; }
        public float RegionU { get; set; }
        public float RegionV { get; set; }
        public float RegionU2 { get; set; }
        public float RegionV2 { get; set; }
        public bool RegionRotate { get; set; }
        public int HullLength { get; set; }
        public int[] Edges { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
    }
}
