// Stand-in for the Spine runtime's data classes (skeleton, bones, slots, skins, events): only the
// members the serializer reads and writes, with no logic of their own.
using System.Collections.Generic;

namespace Spine
{
    public class SkeletonData
    {
        public string name;
        public List<BoneData> bones;
        public List<SlotData> slots;
        public List<Skin> skins;
        public Skin defaultSkin;
        public List<EventData> events;
        public List<Animation> animations;
    }

    /// <summary>
    /// A bone here can have a null name; the Spine runtime's BoneData takes its name in the
    /// constructor and throws on null.
    /// </summary>
    public class BoneData
    {
        public BoneData parent;
        public string name;
        public float length, x, y, rotation, scaleX, scaleY;
        public bool inheritScale, inheritRotation;
        public string UID { get; set; }
    }

    public class SlotData
    {
        public string name;
        public BoneData boneData;
        public float r, g, b, a;
        public string attachmentName;
        public bool additiveBlending;
    }

    public class Skin
    {
        public string name;
        public Dictionary<KeyValuePair<int, string>, Attachment> attachments;
        public string UID { get; set; }
    }

    public class EventData
    {
        public string Name { get; set; }
        public int Int { get; set; }
        public float Float { get; set; }
        public string String { get; set; }
        public string UID { get; set; }
    }

    public class Event
    {
        public EventData Data { get; set; }
        public int Int { get; set; }
        public float Float { get; set; }
        public string String { get; set; }
    }
}
