/*
 * Assembles one SkeletonData whose parts share objects: arm is both a bone and the slot's bone,
 * skin sits both in skins and in defaultSkin, and footstep is both an event definition and the
 * Data of the animation's event. After the file is written and read back, the bone loop shows
 * whether parent links survived. The skin and animation loops print runtime type names, so a
 * subclass that came back as its base class would show up in the output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Spine;

// Builds a small skeleton, writes it with SpineDataSerializer, reads the file back and prints it.
string path = args.Length > 0 ? args[0] : "skeleton.bytes";

BoneData root = new BoneData { name = "root", length = 10 };
BoneData arm = new BoneData { name = "arm", parent = root, rotation = 45 };
AtlasPage page = new AtlasPage { name = "atlas.png", width = 256, height = 256 };
AtlasRegion region = new AtlasRegion { page = page, name = "hand", width = 32, height = 32 };
Skin skin = new Skin { name = "default", attachments = new Dictionary<KeyValuePair<int, string>, Attachment> {
    { new KeyValuePair<int, string>(0, "hand"), new RegionAttachment { Name = "hand", width = 32, height = 32, RendererObject = region } } } };
EventData footstep = new EventData { Name = "footstep", Int = 1 };
SkeletonData skeleton = new SkeletonData {
    name = "example",
    bones = new List<BoneData> { root, arm },
    slots = new List<SlotData> { new SlotData { name = "hand", boneData = arm, a = 1, attachmentName = "hand" } },
    skins = new List<Skin> { skin },
    defaultSkin = skin,
    events = new List<EventData> { footstep },
    animations = new List<Animation> { new Animation { name = "wave", duration = 1, timelines = new List<Timeline> {
        new RotateTimeline { boneIndex = 1, frames = new float[] { 0, 0, 1, 90 } },
        new EventTimeline { frames = new float[] { 0.5f }, events = new List<Event> { new Event { Data = footstep, Int = 1 } } } } } },
};

SpineDataSerializer serializer = new SpineDataSerializer();
// File.Create overwrites an existing file; the using block closes it before the read below opens
// the same path.
using (FileStream file = File.Create(path)) serializer.Serialize(file, skeleton);
SkeletonData loaded;
// Passing null as the existing object asks for a new instance; Deserialize returns object, hence
// the cast.
using (FileStream file = File.OpenRead(path)) loaded = (SkeletonData)serializer.Deserialize(file, null, typeof(SkeletonData));

Console.WriteLine($"skeleton {loaded.name} ({new FileInfo(path).Length} bytes in {path})");
// root has no parent, so ?. and ?? print none for it.
foreach (BoneData bone in loaded.bones) Console.WriteLine($"bone {bone.name}, parent {bone.parent?.name ?? "none"}");
foreach (SlotData slot in loaded.slots) Console.WriteLine($"slot {slot.name} on bone {slot.boneData.name}");
foreach (Skin s in loaded.skins)
    foreach (KeyValuePair<KeyValuePair<int, string>, Attachment> entry in s.attachments)
        Console.WriteLine($"skin {s.name}: slot {entry.Key.Key} {entry.Key.Value} is a {entry.Value.GetType().Name}");
foreach (Animation animation in loaded.animations)
    foreach (Timeline timeline in animation.timelines) Console.WriteLine($"animation {animation.name}: {timeline.GetType().Name}");
