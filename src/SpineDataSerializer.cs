using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
            using Spine;
public sealed partial class SpineDataSerializer : TypeModel {
    /// <summary>
    /// Every Timeline subtype maps to 15, the key of Timeline itself, and every attachment subtype
    /// maps to 18, the key of Attachment. A lookup on a derived type therefore resolves to its base
    /// serializer, which writes the concrete kind as a tagged sub-message.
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
    private static void Write(SkeletonData instance, ProtoWriter dest) {
        // Only the exact type is written. A subclass would lose its extra fields and could not be
        // recreated on read, so it throws instead.
        if((object)instance.GetType()!=typeof(SkeletonData)) TypeModel.ThrowUnexpectedSubtype(typeof(SkeletonData), instance.GetType());
        string tmpField8;
        // A null name is omitted entirely. On read an absent field leaves the existing value
        // unchanged.
        do { tmpField8 = instance.name; if(tmpField8 == null) break; ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(tmpField8, dest); } while(false);
        // Each list element is written as its own field 2, in list order. The reader relies on
        // that order and on consecutive repeats being grouped. A null list writes nothing, and an
        // empty list also writes nothing, so both read back as the instance's default.
        List<BoneData> tmpField7; do { tmpField7 = instance.bones; if(tmpField7 == null) break; List<BoneData>.Enumerator en = tmpField7.GetEnumerator();
        while(en.MoveNext()) { ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(en.Current, dest);
            Write(en.Current, dest); ProtoWriter.EndSubItem(token, dest); }} while(false);
        List<SlotData> tmpField0; do { tmpField0 = instance.slots; if(tmpField0 == null) break; List<SlotData>.Enumerator en = tmpField0.GetEnumerator();
        while(en.MoveNext()) { ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(en.Current, dest);
            Write(en.Current, dest); ProtoWriter.EndSubItem(token, dest); }} while(false);
        List<Skin> tmpField; do { tmpField = instance.skins; if(tmpField == null) break; List<Skin>.Enumerator en = tmpField.GetEnumerator();
        while(en.MoveNext()) { ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(en.Current, dest);
            Write(en.Current, dest); ProtoWriter.EndSubItem(token, dest); }} while(false);
        // defaultSkin is a single nested message, not a repeated field. If it is null, the field
        // is simply absent.
        Skin tmpField1; do { tmpField1 = instance.defaultSkin; if(tmpField1 == null) break; ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(tmpField1, dest);
            Write(tmpField1, dest); ProtoWriter.EndSubItem(token, dest); } while(false);
        List<EventData> tmpField2; do { tmpField2 = instance.events; if(tmpField2 == null) break; List<EventData>.Enumerator en = tmpField2.GetEnumerator();
        while(en.MoveNext()) { ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(en.Current, dest);
            Write(en.Current, dest); ProtoWriter.EndSubItem(token, dest); }} while(false);
        List<Animation> tmpField3; do { tmpField3 = instance.animations; if(tmpField3 == null) break; List<Animation>.Enumerator en = tmpField3.GetEnumerator();
        while(en.MoveNext()) { ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(en.Current, dest);
            Write(en.Current, dest); ProtoWriter.EndSubItem(token, dest); }} while(false);
    }
    private static SkeletonData Read(SkeletonData instance, ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) { switch(fieldNumber) {
            case 1:
                {
                 // The object is created lazily on the first field and registered with NoteObject
                 // before its contents are read, so the reader's object tracking sees it before
                 // any nested items.
                 if((object)instance==null) ProtoReader.NoteObject(instance=new SkeletonData(), source);
                 string tmp7 = source.ReadString();
                 if(tmp7!=null) instance.name=tmp7;
                }
                continue;
            case 2:
                {
                 if((object)instance==null) ProtoReader.NoteObject(instance=new SkeletonData(), source);
                 // The existing list is reused and extended. A new list is assigned back only when
                 // none existed, which the reference comparison below detects.
                 List<BoneData> tmp9 = instance.bones, tmp10 = tmp9;
                 if(tmp9==null) tmp9=new List<BoneData>();
                 // Consecutive repeats of this field number are consumed in one pass.
                 // TryReadFieldHeader stops at the first different field, and that field is then
                 // handled by the outer loop.
                 int num14 = source.FieldNumber;
                 do {
                  ProtoBuf.SubItemToken num11 = ProtoReader.StartSubItem(source);
                  // Each element is always read into a fresh object, never merged into an existing
                  // element.
                  BoneData tmp8 = Read((BoneData)null, source);
                  ProtoReader.EndSubItem(num11, source);
                  tmp9.Add(tmp8);
                 } while(source.TryReadFieldHeader(num14));
                 if((object)tmp9 != (object)tmp10) instance.bones=tmp9;
                }
                continue;
            case 3:
                {
                 if((object)instance==null) ProtoReader.NoteObject(instance=new SkeletonData(), source);
                 List<SlotData> tmp0 = instance.slots, tmp1 = tmp0;
                 if(tmp0==null) tmp0=new List<SlotData>();
                 int num14 = source.FieldNumber;
                 do {
                  ProtoBuf.SubItemToken num12 = ProtoReader.StartSubItem(source);
                  SlotData tmp2 = Read((SlotData)null, source);
                  ProtoReader.EndSubItem(num12, source);
                  tmp0.Add(tmp2);
                 } while(source.TryReadFieldHeader(num14));
                 if((object)tmp0 != (object)tmp1) instance.slots=tmp0;
                }
                continue;
            case 4:
                {
                 if((object)instance==null) ProtoReader.NoteObject(instance=new SkeletonData(), source);
                 List<Skin> tmp3 = instance.skins, tmp4 = tmp3;
                 if(tmp3==null) tmp3=new List<Skin>();
                 int num14 = source.FieldNumber;
                 do {
                  ProtoBuf.SubItemToken num13 = ProtoReader.StartSubItem(source);
                  Skin tmp5 = Read((Skin)null, source);
                  ProtoReader.EndSubItem(num13, source);
                  tmp3.Add(tmp5);
                 } while(source.TryReadFieldHeader(num14));
                 if((object)tmp3 != (object)tmp4) instance.skins=tmp3;
                }
                continue;
            case 5:
                {
                 if((object)instance==null) ProtoReader.NoteObject(instance=new SkeletonData(), source);
                 ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                 Skin old = instance.defaultSkin;
                 // Unlike list elements, the default skin is read into the existing instance when
                 // there is one, so repeated field 5 entries merge rather than replace.
                 Skin tmp6 = Read(old, source);
                 ProtoReader.EndSubItem(token, source);
                 // A null result leaves the current default skin untouched.
                 if((object)tmp6 != (object)null) instance.defaultSkin=tmp6;
                }
                continue;
            case 6:
                {
                 if((object)instance==null) ProtoReader.NoteObject(instance=new SkeletonData(), source);
                 List<EventData> tmp12 = instance.events, tmp13 = tmp12;
                 if(tmp12==null) tmp12=new List<EventData>();
                 int num14 = source.FieldNumber;
                 do {
                  ProtoBuf.SubItemToken num15 = ProtoReader.StartSubItem(source);
                  EventData tmp16 = Read((EventData)null, source);
                  ProtoReader.EndSubItem(num15, source);
                  tmp12.Add(tmp16);
                 } while(source.TryReadFieldHeader(num14));
                 if((object)tmp12 != (object)tmp13) instance.events=tmp12;
                }
                continue;
            case 7:
                {
                 if((object)instance==null) ProtoReader.NoteObject(instance=new SkeletonData(), source);
                 List<Animation> tmp18 = instance.animations, tmp19 = tmp18;
                 if(tmp18==null) tmp18=new List<Animation>();
                 int num14 = source.FieldNumber;
                 do {
                  ProtoBuf.SubItemToken num16 = ProtoReader.StartSubItem(source);
                  Animation tmp17 = Read((Animation)null, source);
                  ProtoReader.EndSubItem(num16, source);
                  tmp18.Add(tmp17);
                 } while(source.TryReadFieldHeader(num14));
                 if((object)tmp18 != (object)tmp19) instance.animations=tmp18;
                }
                continue;
            default:
             {
              // Unknown fields are skipped for forward compatibility, but they still force
              // creation, so a message made only of unknown fields yields a non-null object.
              if((object)instance==null) ProtoReader.NoteObject(instance=new SkeletonData(), source);
              source.SkipField(); continue;
             }
        }}
        // An empty message produces a new default object rather than null.
        if((object)instance == null)
         ProtoReader.NoteObject(instance=new SkeletonData(), source);
        return instance;
    }
    private static void Write(Animation instance, ProtoWriter dest) {
        if((object)instance.GetType()!=typeof(Animation)) TypeModel.ThrowUnexpectedSubtype(typeof(Animation), instance.GetType());
        List<Timeline> tmpField0; do { tmpField0 = instance.timelines; if(tmpField0 == null) break; List<Timeline>.Enumerator en = tmpField0.GetEnumerator();
        while(en.MoveNext()) { ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(en.Current, dest);
            Write(en.Current, dest); ProtoWriter.EndSubItem(token, dest); }} while(false);
        // A duration of exactly 0 is not written. Reading it back therefore depends on duration
        // being 0 when the field is absent. Negative and NaN values are written, because they are
        // not equal to 0F.
        float tmpField; do { tmpField = instance.duration; if(tmpField == 0F) break; ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(tmpField, dest); } while(false);
        string tmpField1; do { tmpField1 = instance.name; if(tmpField1 == null) break; ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(tmpField1, dest); } while(false);
    }
    private static Animation Read(Animation instance, ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) { switch(fieldNumber) {
            case 1:
                {
                 if((object)instance==null) ProtoReader.NoteObject(instance=new Animation(), source);
                 List<Timeline> tmp2 = instance.timelines, tmp3 = tmp2;
                 if(tmp2==null) tmp2=new List<Timeline>();
                 int num4 = source.FieldNumber;
                 do {
                  ProtoBuf.SubItemToken num5 = ProtoReader.StartSubItem(source);
                  Timeline tmp1 = Read((Timeline)null, source);
                  ProtoReader.EndSubItem(num5, source);
                  tmp2.Add(tmp1);
                 } while(source.TryReadFieldHeader(num4));
                 if((object)tmp2 != (object)tmp3) instance.timelines=tmp2;
                }
                continue;
            case 2:
                {
                 if((object)instance==null) ProtoReader.NoteObject(instance=new Animation(), source);
                 // The last occurrence wins if field 2 repeats.
                 float tmp6 = source.ReadSingle();
                 instance.duration=tmp6;
                }
                continue;
            case 3:
                {
                 if((object)instance==null) ProtoReader.NoteObject(instance=new Animation(), source);
                 string tmp0 = source.ReadString();
                 // A null string from the reader never clears an existing name.
                 if(tmp0!=null) instance.name=tmp0;
                }
                continue;
            default:
             {
              if((object)instance==null) ProtoReader.NoteObject(instance=new Animation(), source);
              source.SkipField(); continue;
             }
        }}
        if((object)instance == null)
         ProtoReader.NoteObject(instance=new Animation(), source);
        return instance;
    }
    /// <summary>
    /// The subtype is stored as a wrapper field: 201 Curve, 206 Attachment, 207 Event, 208
    /// DrawOrder, with the subtype's own fields inside. The is-checks run in this order and the
    /// first match wins, so moving a check changes which wrapper tag a type is written under. Read
    /// expects these exact tags.
    /// </summary>
    private static void Write(Timeline instance, ProtoWriter dest) {
        if(instance is CurveTimeline) {
            ProtoWriter.WriteFieldHeader(201, WireType.String, dest);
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
                        // A plain Timeline matches none of the wrappers and writes an empty body.
                        // Any other subtype is rejected here, because no wrapper tag exists for it
                        // and its data would be silently dropped.
                        if(instance.GetType()!=typeof(Timeline)) TypeModel.ThrowUnexpectedSubtype(typeof(Timeline), instance.GetType());
                    }
                }
            }
        }
    }
    /// <summary>
    /// Reads a Timeline that was written as exactly one subtype wrapper, tag 201, 206, 207 or 208.
    /// Timeline itself is never constructed here, so a message with no recognised wrapper tag ends
    /// in ThrowCannotCreateInstance rather than returning null.
    /// </summary>
    private static Timeline Read(Timeline instance, ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) { switch(fieldNumber) {
            case 201:
                {
                    // The incoming data says CurveTimeline, but the caller supplied an instance of
                    // a different Timeline subtype. Such an instance cannot be converted in place,
                    // so this branch throws.
                    if(instance != null && !(instance is CurveTimeline)) { TypeModel.ThrowCannotCreateInstance(typeof(CurveTimeline)); instance = (Timeline)ProtoReader.Merge(source, instance, null); }
                    ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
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
              // With no instance yet, an unknown field cannot be attached to any object, because
              // Timeline itself cannot be created.
              if(instance==null) TypeModel.ThrowCannotCreateInstance(typeof(Timeline));
              source.SkipField(); continue;
             }
        }}
        if(instance==null) TypeModel.ThrowCannotCreateInstance(typeof(Timeline));
        return instance;
    }
    private static void Write(DrawOrderTimeline instance, ProtoWriter dest) {
        // Subclasses are rejected because only these two fields would be stored.
        if((object)instance.GetType()!=typeof(DrawOrderTimeline)) TypeModel.ThrowUnexpectedSubtype(typeof(DrawOrderTimeline), instance.GetType());
        // Frames are written packed: one length-delimited field 1 containing each float as 4 raw
        // bytes. For example, 3 frames give a 12-byte payload. A null array writes nothing, and an
        // empty array writes a zero-length block.
        float[] tmpField; do { tmpField = instance.frames; if(tmpField == null) break; ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(tmpField, dest);
            ProtoWriter.SetPackedField(1, dest);
            for(int tmp1 = 0; tmp1 < tmpField.Length; tmp1++) {
                ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, dest);
                ProtoWriter.WriteSingle(tmpField[tmp1], dest);
            }
            ProtoWriter.EndSubItem(token, dest); } while(false);
        // Each draw-order entry is a nested container written as its own repeated field 2, in
        // order.
        List<NestedIntContainer> tmpField0; do { tmpField0 = instance.drawOrderList; if(tmpField0 == null) break; List<NestedIntContainer>.Enumerator en = tmpField0.GetEnumerator();
        while(en.MoveNext()) { ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(en.Current, dest);
            Write(en.Current, dest); ProtoWriter.EndSubItem(token, dest); }} while(false);
    }
    private static DrawOrderTimeline Read(DrawOrderTimeline instance, ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) { switch(fieldNumber) {
            case 1:
                {
                 if((object)instance==null) ProtoReader.NoteObject(instance=new DrawOrderTimeline(), source);
                 float[] tmp22 = instance.frames;
                 List<float> tmp23 = new List<float>();
                 // Both layouts are accepted. The packed form is one length-delimited block of
                 // 4-byte floats. The unpacked form is a run of repeated Fixed32 fields with the
                 // same number, collected by TryReadFieldHeader.
                 if(source.WireType == WireType.String) { ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source); while(ProtoReader.HasSubValue(WireType.Fixed32, source)) { tmp23.Add(source.ReadSingle()); } ProtoReader.EndSubItem(token, source); }  else { int num24 = source.FieldNumber;
                 do {
                  tmp23.Add(source.ReadSingle());
                 } while(source.TryReadFieldHeader(num24)); }
                 // Values read here are appended to any frames the instance already holds, never
                 // overwrite them. For example, 2 existing frames plus 3 read give a new array of
                 // 5, with the old values first.
                 int oldLength = tmp22 == null ? 0 : tmp22.Length;
                 float[] merged = new float[oldLength + tmp23.Count];
                 if(oldLength != 0) tmp22.CopyTo(merged, 0);
                 tmp23.CopyTo(merged, oldLength);
                 instance.frames=merged;
                }
                continue;
            case 2:
                {
                 if((object)instance==null) ProtoReader.NoteObject(instance=new DrawOrderTimeline(), source);
                 List<NestedIntContainer> tmp26 = instance.drawOrderList, tmp27 = tmp26;
                 if(tmp26==null) tmp26=new List<NestedIntContainer>();
                 int num28 = source.FieldNumber;
                 do {
                  ProtoBuf.SubItemToken num25 = ProtoReader.StartSubItem(source);
                  NestedIntContainer tmp21 = Read((NestedIntContainer)null, source);
                  ProtoReader.EndSubItem(num25, source);
                  tmp26.Add(tmp21);
                 } while(source.TryReadFieldHeader(num28));
                 // Assigned back only when the list was newly created, since an existing list was
                 // extended in place.
                 if((object)tmp26 != (object)tmp27) instance.drawOrderList=tmp26;
                }
                continue;
            default:
             {
              if((object)instance==null) ProtoReader.NoteObject(instance=new DrawOrderTimeline(), source);
              source.SkipField(); continue;
             }
        }}
        if((object)instance == null)
         ProtoReader.NoteObject(instance=new DrawOrderTimeline(), source);
        return instance;
    }
    private static void Write(EventTimeline instance, ProtoWriter dest) {
        if((object)instance.GetType()!=typeof(EventTimeline)) TypeModel.ThrowUnexpectedSubtype(typeof(EventTimeline), instance.GetType());
        float[] tmpField; do { tmpField = instance.frames; if(tmpField == null) break; ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(tmpField, dest);
            ProtoWriter.SetPackedField(1, dest);
            for(int tmp5 = 0; tmp5 < tmpField.Length; tmp5++) {
                ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, dest);
                ProtoWriter.WriteSingle(tmpField[tmp5], dest);
            }
            ProtoWriter.EndSubItem(token, dest); } while(false);
        List<Event> tmpField4; do { tmpField4 = instance.events; if(tmpField4 == null) break; List<Event>.Enumerator en = tmpField4.GetEnumerator();
        while(en.MoveNext()) { ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(en.Current, dest);
            Write(en.Current, dest); ProtoWriter.EndSubItem(token, dest); }} while(false);
    }
    private static EventTimeline Read(EventTimeline instance, ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) { switch(fieldNumber) {
            case 1:
                {
                 if((object)instance==null) ProtoReader.NoteObject(instance=new EventTimeline(), source);
                 float[] tmp32 = instance.frames;
                 List<float> tmp33 = new List<float>();
                 // Both the packed and the repeated unpacked layout are accepted, so data written
                 // either way loads.
                 if(source.WireType == WireType.String) { ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source); while(ProtoReader.HasSubValue(WireType.Fixed32, source)) { tmp33.Add(source.ReadSingle()); } ProtoReader.EndSubItem(token, source); }  else { int num34 = source.FieldNumber;
                 do {
                  tmp33.Add(source.ReadSingle());
                 } while(source.TryReadFieldHeader(num34)); }
                 // New frames are appended after any the instance already holds. For example, 4
                 // existing plus 2 read give 6.
                 int oldLength = tmp32 == null ? 0 : tmp32.Length;
                 float[] merged = new float[oldLength + tmp33.Count];
                 if(oldLength != 0) tmp32.CopyTo(merged, 0);
                 tmp33.CopyTo(merged, oldLength);
                 instance.frames=merged;
                }
                continue;
            case 2:
                {
                 if((object)instance==null) ProtoReader.NoteObject(instance=new EventTimeline(), source);
                 List<Event> tmp36 = instance.events, tmp37 = tmp36;
                 if(tmp36==null) tmp36=new List<Event>();
                 int num38 = source.FieldNumber;
                 do {
                  ProtoBuf.SubItemToken num35 = ProtoReader.StartSubItem(source);
                  Event tmp31 = Read((Event)null, source);
                  ProtoReader.EndSubItem(num35, source);
                  tmp36.Add(tmp31);
                 } while(source.TryReadFieldHeader(num38));
                 // Assigned back only when the list was newly created, since an existing list was
                 // extended in place.
                 if((object)tmp36 != (object)tmp37) instance.events=tmp36;
                }
                continue;
            default:
             {
              if((object)instance==null) ProtoReader.NoteObject(instance=new EventTimeline(), source);
              source.SkipField(); continue;
             }
        }}
        if((object)instance == null)
         ProtoReader.NoteObject(instance=new EventTimeline(), source);
        return instance;
    }
#pragma warning restore 612, 618
}
