/*
 * Converts Spine skeleton data to and from the protobuf wire format using protobuf-net's
 * ProtoWriter and ProtoReader, with one static Write and Read overload per type. Each Write emits
 * non-null members under fixed field numbers and nests child objects as length-delimited sub-items
 * by calling the matching Write between StartSubItem and EndSubItem. Each Read loops over field
 * headers, creates its target lazily and registers it with NoteObject, then recurses into the
 * child Read overloads. Timeline subtypes travel inside the base message under their own wrapper
 * fields 201 and 206–208. The stream carries only numbers and wire types, so every Write's field
 * numbers must match the cases of its paired Read.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
            using Spine;
public sealed partial class SpineDataSerializer : TypeModel {
    /// <summary>
    /// Maps each serializable type to an integer key. Every Timeline subtype carries 15, the key of
    /// Timeline, and every attachment subtype carries 18, the key of Attachment, so a lookup on a
    /// concrete type lands on its base's key. The capacity 31 equals the entry count: 9 timeline
    /// subtypes, 4 attachment subtypes and 18 entries keyed 13 through 30.
    /// </summary>
    private static readonly Dictionary<Type, int> knownTypes = new Dictionary<Type, int>(31) {
        {typeof(DrawOrderTimeline), 15},
        {typeof(EventTimeline), 15},
        {typeof(AttachmentTimeline), 15},
        {typeof(CurveTimeline), 15},
        {typeof(FFDTimeline), 15},
        {typeof(TranslateTimeline), 15},
        {typeof(ScaleTimeline), 15},
        {typeof(RotateTimeline), 15},
        {typeof(ColorTimeline), 15},
        {typeof(SkinnedMeshAttachment), 18},
        {typeof(RegionAttachment), 18},
        {typeof(MeshAttachment), 18},
        {typeof(BoundingBoxAttachment), 18},
        {typeof(SkeletonData), 13},
        {typeof(Animation), 14},
        {typeof(Timeline), 15},
        {typeof(AtlasPage), 16},
        {typeof(AtlasRegion), 17},
        {typeof(Attachment), 18},
        {typeof(BoneData), 19},
        {typeof(Event), 20},
        {typeof(EventData), 21},
        {typeof(SlotData), 22},
        {typeof(Skin), 23},
        {typeof(NestedFloatContainer), 24},
        {typeof(KeyValuePair<int,string>), 25},
        {typeof(NestedIntContainer), 26},
        {typeof(Format), 27},
        {typeof(TextureFilter), 28},
        {typeof(TextureWrap), 29},
        {typeof(KeyValuePair<KeyValuePair<int,string>,Attachment>), 30},
    };
#pragma warning disable 612, 618
    /// <summary>
    /// Writes fields 1 to 7 in order: name, then repeated bones, slots and skins, a single
    /// defaultSkin, then events and animations. Derived types are rejected because this layout has
    /// no subtype wrapper. A null or empty list writes nothing, so Read leaves that member as a new
    /// SkeletonData has it.
    /// </summary>
    private static void Write(SkeletonData instance, ProtoWriter dest) {
        if(instance.GetType()!=typeof(SkeletonData)) TypeModel.ThrowUnexpectedSubtype(typeof(SkeletonData), instance.GetType());
        string name;
        // The do/while(false) block lets break skip the field. A null name is simply absent from
        // the stream.
        do { name = instance.name; if(name == null) break; ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(name, dest); } while(false);
        // Each list element becomes its own field 2 entry. StartSubItem reserves the length
        // prefix, and EndSubItem fills it in once the nested Write has returned.
        List<BoneData> bones; do { bones = instance.bones; if(bones == null) break; List<BoneData>.Enumerator en = bones.GetEnumerator();
        while(en.MoveNext()) { ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(en.Current, dest);
            Write(en.Current, dest); ProtoWriter.EndSubItem(token, dest); }} while(false);
        List<SlotData> slots; do { slots = instance.slots; if(slots == null) break; List<SlotData>.Enumerator en = slots.GetEnumerator();
        while(en.MoveNext()) { ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(en.Current, dest);
            Write(en.Current, dest); ProtoWriter.EndSubItem(token, dest); }} while(false);
        List<Skin> skins; do { skins = instance.skins; if(skins == null) break; List<Skin>.Enumerator en = skins.GetEnumerator();
        while(en.MoveNext()) { ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(en.Current, dest);
            Write(en.Current, dest); ProtoWriter.EndSubItem(token, dest); }} while(false);
        // defaultSkin is written once as a single sub-item. This method does not link it to any
        // entry written under field 4.
        Skin defaultSkin; do { defaultSkin = instance.defaultSkin; if(defaultSkin == null) break; ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(defaultSkin, dest);
            Write(defaultSkin, dest); ProtoWriter.EndSubItem(token, dest); } while(false);
        List<EventData> events; do { events = instance.events; if(events == null) break; List<EventData>.Enumerator en = events.GetEnumerator();
        while(en.MoveNext()) { ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(en.Current, dest);
            Write(en.Current, dest); ProtoWriter.EndSubItem(token, dest); }} while(false);
        List<Animation> animations; do { animations = instance.animations; if(animations == null) break; List<Animation>.Enumerator en = animations.GetEnumerator();
        while(en.MoveNext()) { ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(en.Current, dest);
            Write(en.Current, dest); ProtoWriter.EndSubItem(token, dest); }} while(false);
    }
    /// <summary>
    /// Reads field headers until ReadFieldHeader returns 0 at the end of the message or sub-item. A
    /// passed-in instance is merged into rather than replaced. Unknown field numbers are skipped,
    /// so streams that carry extra fields still load.
    /// </summary>
    private static SkeletonData Read(SkeletonData instance, ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) { switch(fieldNumber) {
            case 1:
                {
                 // Every branch allocates before it touches a member, so whichever field arrives
                 // first creates the object. NoteObject registers the object with the reader right
                 // after construction.
                 if(instance==null) ProtoReader.NoteObject(instance=new SkeletonData(), source);
                 string name = source.ReadString();
                 // A null read keeps the current name.
                 if(name!=null) instance.name=name;
                }
                continue;
            case 2:
                {
                 if(instance==null) ProtoReader.NoteObject(instance=new SkeletonData(), source);
                 // The existing list is reused, so entries from the stream are appended after
                 // anything already there. original remembers that list so the method can detect
                 // whether a new one was made.
                 List<BoneData> bones = instance.bones, original = bones;
                 if(bones==null) bones=new List<BoneData>();
                 int field = source.FieldNumber;
                 // Repeated entries arrive with the same number, and TryReadFieldHeader consumes
                 // the next header only when it is field 2 again. Entries split by another field
                 // re-enter this case and append to the same list. Example: headers 2,2,3,2 give
                 // two bones, then slots, then a third bone.
                 do {
                  ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                  // Passing null makes the nested Read allocate a fresh BoneData for each entry.
                  BoneData item = Read((BoneData)null, source);
                  ProtoReader.EndSubItem(token, source);
                  bones.Add(item);
                 } while(source.TryReadFieldHeader(field));
                 // The list is written back only when a new one was allocated; an existing list
                 // was already filled in place.
                 if(bones != original) instance.bones=bones;
                }
                continue;
            case 3:
                {
                 if(instance==null) ProtoReader.NoteObject(instance=new SkeletonData(), source);
                 List<SlotData> slots = instance.slots, original = slots;
                 if(slots==null) slots=new List<SlotData>();
                 int field = source.FieldNumber;
                 do {
                  ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                  SlotData item = Read((SlotData)null, source);
                  ProtoReader.EndSubItem(token, source);
                  slots.Add(item);
                 } while(source.TryReadFieldHeader(field));
                 if(slots != original) instance.slots=slots;
                }
                continue;
            case 4:
                {
                 if(instance==null) ProtoReader.NoteObject(instance=new SkeletonData(), source);
                 List<Skin> skins = instance.skins, original = skins;
                 if(skins==null) skins=new List<Skin>();
                 int field = source.FieldNumber;
                 do {
                  ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                  Skin item = Read((Skin)null, source);
                  ProtoReader.EndSubItem(token, source);
                  skins.Add(item);
                 } while(source.TryReadFieldHeader(field));
                 if(skins != original) instance.skins=skins;
                }
                continue;
            case 5:
                {
                 if(instance==null) ProtoReader.NoteObject(instance=new SkeletonData(), source);
                 // Unlike the list cases, the current defaultSkin is passed in, so a repeated
                 // field 5 merges into the same Skin instead of replacing it.
                 ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                 Skin old = instance.defaultSkin;
                 Skin skin = Read(old, source);
                 ProtoReader.EndSubItem(token, source);
                 // If Read hands back null, the assignment is skipped and the old value stays.
                 if(skin != null) instance.defaultSkin=skin;
                }
                continue;
            case 6:
                {
                 if(instance==null) ProtoReader.NoteObject(instance=new SkeletonData(), source);
                 List<EventData> events = instance.events, original = events;
                 if(events==null) events=new List<EventData>();
                 int field = source.FieldNumber;
                 do {
                  ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                  EventData item = Read((EventData)null, source);
                  ProtoReader.EndSubItem(token, source);
                  events.Add(item);
                 } while(source.TryReadFieldHeader(field));
                 if(events != original) instance.events=events;
                }
                continue;
            case 7:
                {
                 if(instance==null) ProtoReader.NoteObject(instance=new SkeletonData(), source);
                 List<Animation> animations = instance.animations, original = animations;
                 if(animations==null) animations=new List<Animation>();
                 int field = source.FieldNumber;
                 do {
                  ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                  Animation item = Read((Animation)null, source);
                  ProtoReader.EndSubItem(token, source);
                  animations.Add(item);
                 } while(source.TryReadFieldHeader(field));
                 if(animations != original) instance.animations=animations;
                }
                continue;
            default:
             {
              // Even an unknown field forces creation, so a message holding only unrecognized
              // fields still yields an object.
              if(instance==null) ProtoReader.NoteObject(instance=new SkeletonData(), source);
              source.SkipField(); continue;
             }
        }}
        // A message with no fields at all still returns a new, registered SkeletonData, never
        // null.
        if(instance == null)
         ProtoReader.NoteObject(instance=new SkeletonData(), source);
        return instance;
    }
    /// <summary>
    /// Writes the timelines (field 1), the duration (field 2) as a 32-bit float, and the name
    /// (field 3). Each timeline goes through the Timeline overload, which adds a subtype wrapper
    /// inside the sub-item.
    /// </summary>
    private static void Write(Animation instance, ProtoWriter dest) {
        if(instance.GetType()!=typeof(Animation)) TypeModel.ThrowUnexpectedSubtype(typeof(Animation), instance.GetType());
        List<Timeline> timelines; do { timelines = instance.timelines; if(timelines == null) break; List<Timeline>.Enumerator en = timelines.GetEnumerator();
        while(en.MoveNext()) { ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(en.Current, dest);
            Write(en.Current, dest); ProtoWriter.EndSubItem(token, dest); }} while(false);
        // A duration of exactly 0 is left out, and -0f compares equal to 0F, so it is left out
        // too. When the field is missing, Read leaves duration at whatever a new Animation holds.
        float duration; do { duration = instance.duration; if(duration == 0F) break; ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(duration, dest); } while(false);
        string name; do { name = instance.name; if(name == null) break; ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(name, dest); } while(false);
    }
    /// <summary>
    /// Mirrors the Animation Write. It creates the Animation lazily, appends timelines to any
    /// existing list and keeps the current name when a null is read.
    /// </summary>
    private static Animation Read(Animation instance, ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) { switch(fieldNumber) {
            case 1:
                {
                 if(instance==null) ProtoReader.NoteObject(instance=new Animation(), source);
                 List<Timeline> timelines = instance.timelines, original = timelines;
                 if(timelines==null) timelines=new List<Timeline>();
                 int field = source.FieldNumber;
                 do {
                  ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                  // Passing null means the concrete type of each timeline comes only from the
                  // wrapper field found inside its sub-item.
                  Timeline item = Read((Timeline)null, source);
                  ProtoReader.EndSubItem(token, source);
                  timelines.Add(item);
                 } while(source.TryReadFieldHeader(field));
                 if(timelines != original) instance.timelines=timelines;
                }
                continue;
            case 2:
                {
                 if(instance==null) ProtoReader.NoteObject(instance=new Animation(), source);
                 // Each occurrence overwrites the value, so if field 2 repeats the last one wins.
                 instance.duration=source.ReadSingle();
                }
                continue;
            case 3:
                {
                 if(instance==null) ProtoReader.NoteObject(instance=new Animation(), source);
                 string name = source.ReadString();
                 if(name!=null) instance.name=name;
                }
                continue;
            default:
             {
              if(instance==null) ProtoReader.NoteObject(instance=new Animation(), source);
              source.SkipField(); continue;
             }
        }}
        if(instance == null)
         ProtoReader.NoteObject(instance=new Animation(), source);
        return instance;
    }
    /// <summary>
    /// Picks a wrapper field from the runtime type: 201 for CurveTimeline, 206 for
    /// AttachmentTimeline, 207 for EventTimeline and 208 for DrawOrderTimeline. The tests run in
    /// this order and the first match wins. An instance whose type is exactly Timeline writes an
    /// empty body, and any other type throws.
    /// </summary>
    private static void Write(Timeline instance, ProtoWriter dest) {
        if(instance is CurveTimeline) {
            ProtoWriter.WriteFieldHeader(201, WireType.String, dest);
            // null is passed rather than the timeline, because the caller's StartSubItem already
            // received this same object.
            ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(null, dest);
            Write((CurveTimeline)instance, dest);
            ProtoWriter.EndSubItem(token, dest);
        } else {
            if(instance is AttachmentTimeline) {
                ProtoWriter.WriteFieldHeader(206, WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(null, dest);
                Write((AttachmentTimeline)instance, dest);
                ProtoWriter.EndSubItem(token, dest);
            } else {
                if(instance is EventTimeline) {
                    ProtoWriter.WriteFieldHeader(207, WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(null, dest);
                    Write((EventTimeline)instance, dest);
                    ProtoWriter.EndSubItem(token, dest);
                } else {
                    if(instance is DrawOrderTimeline) {
                        ProtoWriter.WriteFieldHeader(208, WireType.String, dest);
                        ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(null, dest);
                        Write((DrawOrderTimeline)instance, dest);
                        ProtoWriter.EndSubItem(token, dest);
                    } else {
                        if(instance.GetType()!=typeof(Timeline)) TypeModel.ThrowUnexpectedSubtype(typeof(Timeline), instance.GetType());
                    }
                }
            }
        }
    }
    /// <summary>
    /// The only fields this method recognizes are the wrappers 201, 206, 207 and 208. Each one
    /// opens a sub-item and delegates to the subtype's Read, which creates the concrete object when
    /// instance is null. Timeline itself is never created here, so a result without a wrapper is an
    /// exception, not null.
    /// </summary>
    private static Timeline Read(Timeline instance, ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) { switch(fieldNumber) {
            case 201:
                {
                    // For field 201, an existing instance of another kind is not converted;
                    // ThrowCannotCreateInstance is called instead.
                    if(instance != null && !(instance is CurveTimeline)) { TypeModel.ThrowCannotCreateInstance(typeof(CurveTimeline)); instance = (Timeline)ProtoReader.Merge(source, instance, null); }
                    ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                    // The result replaces instance, so any later wrapper field continues with the
                    // same object.
                    instance = Read((CurveTimeline)instance, source);
                    ProtoReader.EndSubItem(token, source);
                }
                continue;
            case 206:
                {
                    // The caller's instance is of another subtype. A fresh AttachmentTimeline is
                    // registered with the reader, and Merge carries the existing data across into
                    // it before the wrapped fields are read. Only a base of the new kind is
                    // merged: an instance of a sibling kind would write its own wrapper tag again
                    // and recurse without end, so the fresh instance replaces it.
                    if(instance != null && !(instance is AttachmentTimeline)) { AttachmentTimeline created = new AttachmentTimeline(); ProtoReader.NoteObject(created, source); instance = instance.GetType().IsInstanceOfType(created) ? (Timeline)ProtoReader.Merge(source, instance, created) : created; }
                    ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                    instance = Read((AttachmentTimeline)instance, source);
                    ProtoReader.EndSubItem(token, source);
                }
                continue;
            case 207:
                {
                    if(instance != null && !(instance is EventTimeline)) { EventTimeline created = new EventTimeline(); ProtoReader.NoteObject(created, source); instance = instance.GetType().IsInstanceOfType(created) ? (Timeline)ProtoReader.Merge(source, instance, created) : created; }
                    ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                    // After the conversion step, a null instance lets the subtype Read create and
                    // register the object itself.
                    instance = Read((EventTimeline)instance, source);
                    ProtoReader.EndSubItem(token, source);
                }
                continue;
            case 208:
                {
                    if(instance != null && !(instance is DrawOrderTimeline)) { DrawOrderTimeline created = new DrawOrderTimeline(); ProtoReader.NoteObject(created, source); instance = instance.GetType().IsInstanceOfType(created) ? (Timeline)ProtoReader.Merge(source, instance, created) : created; }
                    ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                    instance = Read((DrawOrderTimeline)instance, source);
                    ProtoReader.EndSubItem(token, source);
                }
                continue;
            default:
             {
              // An unknown field that arrives before any wrapper throws, because there is no
              // object yet. The same field after a wrapper is skipped.
              if(instance==null) TypeModel.ThrowCannotCreateInstance(typeof(Timeline));
              source.SkipField(); continue;
             }
        }}
        // A sub-item that held no wrapper field ends here with a throw.
        if(instance==null) TypeModel.ThrowCannotCreateInstance(typeof(Timeline));
        return instance;
    }
    /// <summary>
    /// Writes the frames as a packed float array under field 1, and each draw-order entry as a
    /// NestedIntContainer sub-item under field 2.
    /// </summary>
    private static void Write(DrawOrderTimeline instance, ProtoWriter dest) {
        if(instance.GetType()!=typeof(DrawOrderTimeline)) TypeModel.ThrowUnexpectedSubtype(typeof(DrawOrderTimeline), instance.GetType());
        // Packed form puts every float back to back in one length-delimited field.
        // SetPackedField(1) makes the per-element headers in the loop produce no bytes. Example: 3
        // frames give a 12-byte body plus a 1-byte tag and a 1-byte length. A zero-length array
        // still writes an empty body, so it reads back as an empty array, not null.
        float[] frames; do { frames = instance.frames; if(frames == null) break; ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(frames, dest);
            ProtoWriter.SetPackedField(1, dest);
            for(int i = 0; i < frames.Length; i++) {
                ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, dest);
                ProtoWriter.WriteSingle(frames[i], dest);
            }
            ProtoWriter.EndSubItem(token, dest); } while(false);
        List<NestedIntContainer> drawOrderList; do { drawOrderList = instance.drawOrderList; if(drawOrderList == null) break; List<NestedIntContainer>.Enumerator en = drawOrderList.GetEnumerator();
        while(en.MoveNext()) { ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(en.Current, dest);
            Write(en.Current, dest); ProtoWriter.EndSubItem(token, dest); }} while(false);
    }
    /// <summary>
    /// Mirrors the DrawOrderTimeline Write. It creates the instance lazily, appends to the existing
    /// frames and drawOrderList, and skips unknown fields.
    /// </summary>
    private static DrawOrderTimeline Read(DrawOrderTimeline instance, ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) { switch(fieldNumber) {
            case 1:
                {
                 if(instance==null) ProtoReader.NoteObject(instance=new DrawOrderTimeline(), source);
                 float[] frames = instance.frames;
                 List<float> values = new List<float>();
                 // Accepts both encodings. In the packed form the wire type is String and floats
                 // are read until the sub-item ends. In the unpacked form each float has its own
                 // Fixed32 header, and the do/while gathers the consecutive ones.
                 if(source.WireType == WireType.String) { ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source); while(ProtoReader.HasSubValue(WireType.Fixed32, source)) { values.Add(source.ReadSingle()); } ProtoReader.EndSubItem(token, source); }  else { int field = source.FieldNumber;
                 do {
                  values.Add(source.ReadSingle());
                 } while(source.TryReadFieldHeader(field)); }
                 // Frames are appended, not replaced. Example: existing frames of length 2 and 3
                 // new values give a merged length of 5, with the old values at indexes 0–1 and
                 // the new ones at 2–4. With frames null, oldLength is 0 and merged holds only the
                 // new values.
                 int oldLength = frames == null ? 0 : frames.Length;
                 float[] merged = new float[oldLength + values.Count];
                 if(oldLength != 0) frames.CopyTo(merged, 0);
                 values.CopyTo(merged, oldLength);
                 // A new array is always assigned, because an array cannot grow in place.
                 instance.frames=merged;
                }
                continue;
            case 2:
                {
                 if(instance==null) ProtoReader.NoteObject(instance=new DrawOrderTimeline(), source);
                 // Works like the lists in SkeletonData: entries are appended to the existing
                 // list, and the list is assigned back only if it was newly created.
                 List<NestedIntContainer> drawOrderList = instance.drawOrderList, original = drawOrderList;
                 if(drawOrderList==null) drawOrderList=new List<NestedIntContainer>();
                 int field = source.FieldNumber;
                 do {
                  ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                  NestedIntContainer item = Read((NestedIntContainer)null, source);
                  ProtoReader.EndSubItem(token, source);
                  drawOrderList.Add(item);
                 } while(source.TryReadFieldHeader(field));
                 if(drawOrderList != original) instance.drawOrderList=drawOrderList;
                }
                continue;
            default:
             {
              if(instance==null) ProtoReader.NoteObject(instance=new DrawOrderTimeline(), source);
              source.SkipField(); continue;
             }
        }}
        // An empty sub-item still produces a registered DrawOrderTimeline.
        if(instance == null)
         ProtoReader.NoteObject(instance=new DrawOrderTimeline(), source);
        return instance;
    }
    /// <summary>
    /// Uses the same layout as DrawOrderTimeline, except that field 2 holds Event sub-items.
    /// Nothing here checks that the frames count matches the events count.
    /// </summary>
    private static void Write(EventTimeline instance, ProtoWriter dest) {
        if(instance.GetType()!=typeof(EventTimeline)) TypeModel.ThrowUnexpectedSubtype(typeof(EventTimeline), instance.GetType());
        // The frames are packed exactly as in the DrawOrderTimeline Write, so both Read overloads
        // decode them the same way.
        float[] frames; do { frames = instance.frames; if(frames == null) break; ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(frames, dest);
            ProtoWriter.SetPackedField(1, dest);
            for(int i = 0; i < frames.Length; i++) {
                ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, dest);
                ProtoWriter.WriteSingle(frames[i], dest);
            }
            ProtoWriter.EndSubItem(token, dest); } while(false);
        List<Event> events; do { events = instance.events; if(events == null) break; List<Event>.Enumerator en = events.GetEnumerator();
        while(en.MoveNext()) { ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(en.Current, dest);
            Write(en.Current, dest); ProtoWriter.EndSubItem(token, dest); }} while(false);
    }
    /// <summary>
    /// Mirrors the EventTimeline Write, with the same lazy creation and append-on-merge rules as
    /// DrawOrderTimeline.
    /// </summary>
    private static EventTimeline Read(EventTimeline instance, ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) { switch(fieldNumber) {
            case 1:
                {
                 if(instance==null) ProtoReader.NoteObject(instance=new EventTimeline(), source);
                 float[] frames = instance.frames;
                 List<float> values = new List<float>();
                 // Both the packed and the unpacked float encodings are accepted here as well.
                 if(source.WireType == WireType.String) { ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source); while(ProtoReader.HasSubValue(WireType.Fixed32, source)) { values.Add(source.ReadSingle()); } ProtoReader.EndSubItem(token, source); }  else { int field = source.FieldNumber;
                 do {
                  values.Add(source.ReadSingle());
                 } while(source.TryReadFieldHeader(field)); }
                 // New values go after any existing frames. Example: 0 existing frames and 4 read
                 // values give a fresh array of length 4.
                 int oldLength = frames == null ? 0 : frames.Length;
                 float[] merged = new float[oldLength + values.Count];
                 if(oldLength != 0) frames.CopyTo(merged, 0);
                 values.CopyTo(merged, oldLength);
                 instance.frames=merged;
                }
                continue;
            case 2:
                {
                 if(instance==null) ProtoReader.NoteObject(instance=new EventTimeline(), source);
                 // Events from the stream are appended to the current list, and a new list is
                 // assigned only when none existed.
                 List<Event> events = instance.events, original = events;
                 if(events==null) events=new List<Event>();
                 int field = source.FieldNumber;
                 do {
                  ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                  // Each Event is read fresh by passing null.
                  Event item = Read((Event)null, source);
                  ProtoReader.EndSubItem(token, source);
                  events.Add(item);
                 } while(source.TryReadFieldHeader(field));
                 if(events != original) instance.events=events;
                }
                continue;
            default:
             {
              if(instance==null) ProtoReader.NoteObject(instance=new EventTimeline(), source);
              source.SkipField(); continue;
             }
        }}
        // A message with no fields still returns a new, registered EventTimeline.
        if(instance == null)
         ProtoReader.NoteObject(instance=new EventTimeline(), source);
        return instance;
    }
#pragma warning restore 612, 618
}
