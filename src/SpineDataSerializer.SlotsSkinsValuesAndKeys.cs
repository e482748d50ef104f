/*
 * Converts Spine slot data, skins, index/value containers, key/value pairs and three
 * texture-related enums to and from the protobuf wire format through protobuf-net's ProtoWriter
 * and ProtoReader. GetKeyImpl turns a runtime Type into an integer key by looking it up in
 * knownTypes. Serialize and Deserialize switch on that key and call the matching typed Write or
 * Read overload. Skin reaches its attachments through the pair overloads: each entry is written as
 * a nested message whose key is another nested message. Most Write methods leave out null, zero
 * and false values, so a Read keeps whatever the target object already held for any field that is
 * absent.
 */
#pragma warning disable CS1591, CS0612, NU1701, IDE1006
using global::System;
using global::System.Collections.Generic;

public sealed partial class SpineDataSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes the eight SlotData fields as numbered protobuf fields 1 to 8. A field is written only
    /// when its value differs from null, zero or false, so a fully default slot produces an empty
    /// message.
    /// </summary>
    private static void Write(global::Spine.SlotData obj, global::ProtoBuf.ProtoWriter dest)
    {
        // ThrowUnexpectedSubtype throws for any derived type, so only instances whose runtime type
        // is exactly SlotData reach the field writes below.
        if (global::System.Object.ReferenceEquals(obj.GetType(), typeof(global::Spine.SlotData)) == false)
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Spine.SlotData), obj.GetType());
        }
    
        string valueName = obj.name;
        if (valueName != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(valueName, dest);
        }
        global::Spine.BoneData valueboneData = obj.boneData;
        if (valueboneData != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            // Key 19 is the BoneData case in Serialize and Deserialize. With AsReference, a
            // BoneData shared by several slots has its contents written once; later occurrences
            // refer back to it, so reading restores a single shared instance rather than copies.
            global::ProtoBuf.BclHelpers.WriteNetObject(valueboneData, dest, 19, global::ProtoBuf.BclHelpers.NetObjectOptions.AsReference);
        }
        // The check uses float equality, so -0.0f counts as default and is skipped, while NaN
        // never equals 0 and is always written.
        float valuer = obj.r;
        if (valuer != default(float))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(valuer, dest);
        }
        float valueg = obj.g;
        if (valueg != default(float))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(valueg, dest);
        }
        float valueb = obj.b;
        if (valueb != default(float))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(valueb, dest);
        }
        float valuea = obj.a;
        if (valuea != default(float))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(valuea, dest);
        }
        string valueattachmentName = obj.attachmentName;
        if (valueattachmentName != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(valueattachmentName, dest);
        }
        // Only true is written. A reader therefore leaves additiveBlending at its existing value
        // when the flag was false at write time.
        bool valueadditiveBlending = obj.additiveBlending;
        if (valueadditiveBlending == true)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(valueadditiveBlending, dest);
        }
    }
    /// <summary>
    /// Reads field headers until ReadFieldHeader returns 0, which marks the end of the current
    /// message. Each recognised field number updates one member, and unrecognised numbers are
    /// skipped. The incoming obj may be null; it is created lazily and is non-null on return.
    /// </summary>
    private static global::Spine.SlotData Read(global::Spine.SlotData obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            case 1:
            {
                // Each case creates the SlotData on the first field it meets. NoteObject registers
                // the new instance with the reader before any member is read, so a
                // reference-tracked field read later in this message can resolve back to this same
                // object.
                if (obj == null)
                {
                    global::Spine.SlotData objCreate = new global::Spine.SlotData();
                    global::ProtoBuf.ProtoReader.NoteObject(objCreate, source);
                    obj = objCreate;
                }
                // A null result leaves the existing name untouched instead of clearing it.
                string value = source.ReadString();
                if (value != null)
                {
                    obj.name = value;
                }
                continue;
            }
            case 2:
            {
                if (obj == null)
                {
                    global::Spine.SlotData objCreate = new global::Spine.SlotData();
                    global::ProtoBuf.ProtoReader.NoteObject(objCreate, source);
                    obj = objCreate;
                }
                // The current boneData is passed in, so ReadNetObject can fill it in place. When
                // the stream holds a back-reference, the result is the BoneData instance already
                // read elsewhere in the stream.
                global::Spine.BoneData value = (global::Spine.BoneData)global::ProtoBuf.BclHelpers.ReadNetObject(obj.boneData, source, 19, typeof(global::Spine.BoneData), global::ProtoBuf.BclHelpers.NetObjectOptions.AsReference);
                if (value != null)
                {
                    obj.boneData = value;
                }
                continue;
            }
            case 3:
            {
                if (obj == null)
                {
                    global::Spine.SlotData objCreate = new global::Spine.SlotData();
                    global::ProtoBuf.ProtoReader.NoteObject(objCreate, source);
                    obj = objCreate;
                }
                float value = source.ReadSingle();
                // Colour components are assigned whenever the field is present, including an
                // explicit 0 written by some other writer, unlike the writer's skip-on-zero rule.
                obj.r = value;
                continue;
            }
            case 4:
            {
                if (obj == null)
                {
                    global::Spine.SlotData objCreate = new global::Spine.SlotData();
                    global::ProtoBuf.ProtoReader.NoteObject(objCreate, source);
                    obj = objCreate;
                }
                float value = source.ReadSingle();
                obj.g = value;
                continue;
            }
            case 5:
            {
                if (obj == null)
                {
                    global::Spine.SlotData objCreate = new global::Spine.SlotData();
                    global::ProtoBuf.ProtoReader.NoteObject(objCreate, source);
                    obj = objCreate;
                }
                float value = source.ReadSingle();
                obj.b = value;
                continue;
            }
            case 6:
            {
                if (obj == null)
                {
                    global::Spine.SlotData objCreate = new global::Spine.SlotData();
                    global::ProtoBuf.ProtoReader.NoteObject(objCreate, source);
                    obj = objCreate;
                }
                float value = source.ReadSingle();
                obj.a = value;
                continue;
            }
            case 7:
            {
                if (obj == null)
                {
                    global::Spine.SlotData objCreate = new global::Spine.SlotData();
                    global::ProtoBuf.ProtoReader.NoteObject(objCreate, source);
                    obj = objCreate;
                }
                string value = source.ReadString();
                if (value != null)
                {
                    obj.attachmentName = value;
                }
                continue;
            }
            case 8:
            {
                if (obj == null)
                {
                    global::Spine.SlotData objCreate = new global::Spine.SlotData();
                    global::ProtoBuf.ProtoReader.NoteObject(objCreate, source);
                    obj = objCreate;
                }
                // ReadBoolean treats any non-zero varint as true, so a stray value such as 2 still
                // sets the flag.
                bool value = source.ReadBoolean();
                obj.additiveBlending = value;
                continue;
            }
            }
            // The object is still created for a field number not matched above, so a message made
            // only of such fields still yields a SlotData. SkipField then consumes that field's
            // payload according to its wire type, keeping the reader aligned on the next header.
            if (obj == null)
            {
                global::Spine.SlotData objCreate = new global::Spine.SlotData();
                global::ProtoBuf.ProtoReader.NoteObject(objCreate, source);
                obj = objCreate;
            }
            source.SkipField();
        }
        // Reached when the message had no fields at all. The method still returns a fresh SlotData
        // instead of null.
        if (obj == null)
        {
            global::Spine.SlotData objCreate = new global::Spine.SlotData();
            global::ProtoBuf.ProtoReader.NoteObject(objCreate, source);
            obj = objCreate;
        }
        return obj;
    }
    /// <summary>
    /// Writes the skin's name as field 1, each attachment entry as its own field-2 message, and the
    /// UID as field 3. The entries are repeated field-2 occurrences, not a packed block.
    /// </summary>
    private static void Write(global::Spine.Skin obj, global::ProtoBuf.ProtoWriter dest)
    {
        // As with SlotData, a runtime subtype of Skin is rejected rather than written through this
        // overload.
        if (global::System.Object.ReferenceEquals(obj.GetType(), typeof(global::Spine.Skin)) == false)
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Spine.Skin), obj.GetType());
        }
    
        string valuename = obj.name;
        if (valuename != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(valuename, dest);
        }
        // A null dictionary writes nothing and an empty one writes no field-2 entries. On read,
        // both leave the target's attachments unchanged.
        global::System.Collections.Generic.Dictionary<global::System.Collections.Generic.KeyValuePair<int, string>, global::Spine.Attachment> attachments = obj.attachments;
        if (attachments != null)
        {
            foreach (var entry in attachments)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                // The pair is a struct, so no object instance is passed. StartSubItem reserves the
                // length prefix, and EndSubItem fills it in after the nested message is written.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(null, dest);
                global::SpineDataSerializer.Write(entry, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        string valueUID = obj.UID;
        if (valueUID != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(valueUID, dest);
        }
    }
    /// <summary>
    /// Uses the same lazy-create, NoteObject and skip-unknown loop as the SlotData reader. Field 2
    /// is special: it runs an inner loop that drains consecutive attachment entries.
    /// </summary>
    private static global::Spine.Skin Read(global::Spine.Skin obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            case 1:
            {
                if (obj == null)
                {
                    global::Spine.Skin objCreate = new global::Spine.Skin();
                    global::ProtoBuf.ProtoReader.NoteObject(objCreate, source);
                    obj = objCreate;
                }
                string value = source.ReadString();
                if (value != null)
                {
                    obj.name = value;
                }
                continue;
            }
            case 2:
            {
                if (obj == null)
                {
                    global::Spine.Skin objCreate = new global::Spine.Skin();
                    global::ProtoBuf.ProtoReader.NoteObject(objCreate, source);
                    obj = objCreate;
                }
                // If the Skin already holds a dictionary, entries are added to it in place, and an
                // entry whose key it already holds replaces that attachment. Only a freshly created
                // dictionary is assigned back to the field.
                global::System.Collections.Generic.Dictionary<global::System.Collections.Generic.KeyValuePair<int, string>, global::Spine.Attachment> original = obj.attachments;
                global::System.Collections.Generic.Dictionary<global::System.Collections.Generic.KeyValuePair<int, string>, global::Spine.Attachment> attachments = original;
                if (attachments == null)
                {
                    attachments = new global::System.Collections.Generic.Dictionary<global::System.Collections.Generic.KeyValuePair<int, string>, global::Spine.Attachment>();
                }
                // Remembers the current field number (2) so that TryReadFieldHeader, called after
                // each entry, consumes the next header only if it is also field 2. Any other
                // header is left for the outer loop. A field-2 run that reappears after a field 3
                // re-enters this case and keeps adding to the same dictionary.
                int fieldNumber = source.FieldNumber;
                do
                {
                    // Each entry starts from default, that is key (0, null) and a null attachment.
                    // A nested message missing its key field therefore files the attachment under
                    // (0, null).
                    var entry = default(global::System.Collections.Generic.KeyValuePair<global::System.Collections.Generic.KeyValuePair<int, string>, global::Spine.Attachment>);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    entry = global::SpineDataSerializer.Read(entry, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // The indexer never throws on duplicates: for two entries with key (1, "a"),
                    // the one read later is the one kept. An entry with no field-2 attachment
                    // stores null under its key.
                    attachments[entry.Key] = entry.Value;
                } while (source.TryReadFieldHeader(fieldNumber));
                // Equal references mean the existing dictionary was filled in place, so nothing
                // needs assigning. Different references mean a new dictionary was created and must
                // be stored on the Skin.
                if (!object.ReferenceEquals(original, attachments))
                {
                    obj.attachments = attachments;
                }
                continue;
            }
            case 3:
            {
                if (obj == null)
                {
                    global::Spine.Skin objCreate = new global::Spine.Skin();
                    global::ProtoBuf.ProtoReader.NoteObject(objCreate, source);
                    obj = objCreate;
                }
                string value = source.ReadString();
                if (value != null)
                {
                    obj.UID = value;
                }
                continue;
            }
            }
            if (obj == null)
            {
                global::Spine.Skin objCreate = new global::Spine.Skin();
                global::ProtoBuf.ProtoReader.NoteObject(objCreate, source);
                obj = objCreate;
            }
            source.SkipField();
        }
        if (obj == null)
        {
            global::Spine.Skin objCreate = new global::Spine.Skin();
            global::ProtoBuf.ProtoReader.NoteObject(objCreate, source);
            obj = objCreate;
        }
        return obj;
    }
    /// <summary>
    /// Writes xIndex, yIndex and element as fields 1, 2 and 3 with no default check, so all three
    /// are always present, even when zero.
    /// </summary>
    private static void Write(global::Spine.NestedFloatContainer obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (global::System.Object.ReferenceEquals(obj.GetType(), typeof(global::Spine.NestedFloatContainer)) == false)
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Spine.NestedFloatContainer), obj.GetType());
        }
    
        int valuexIndex = obj.xIndex;
        // Int32 values go out as plain varints. A negative index such as -1 takes ten bytes on the
        // wire, while 0 to 127 take one.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(valuexIndex, dest);
        int valueyIndex = obj.yIndex;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(valueyIndex, dest);
        float valueelement = obj.element;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteSingle(valueelement, dest);
    }
    /// <summary>
    /// Mirrors the writer: fields 1 and 2 fill the indices, field 3 fills the float element, and
    /// unknown fields are skipped. An empty message still returns a new container.
    /// </summary>
    private static global::Spine.NestedFloatContainer Read(global::Spine.NestedFloatContainer obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            case 1:
            {
                if (obj == null)
                {
                    global::Spine.NestedFloatContainer objCreate = new global::Spine.NestedFloatContainer();
                    global::ProtoBuf.ProtoReader.NoteObject(objCreate, source);
                    obj = objCreate;
                }
                int value = source.ReadInt32();
                obj.xIndex = value;
                continue;
            }
            case 2:
            {
                if (obj == null)
                {
                    global::Spine.NestedFloatContainer objCreate = new global::Spine.NestedFloatContainer();
                    global::ProtoBuf.ProtoReader.NoteObject(objCreate, source);
                    obj = objCreate;
                }
                int value = source.ReadInt32();
                obj.yIndex = value;
                continue;
            }
            case 3:
            {
                if (obj == null)
                {
                    global::Spine.NestedFloatContainer objCreate = new global::Spine.NestedFloatContainer();
                    global::ProtoBuf.ProtoReader.NoteObject(objCreate, source);
                    obj = objCreate;
                }
                float value = source.ReadSingle();
                obj.element = value;
                continue;
            }
            }
            if (obj == null)
            {
                global::Spine.NestedFloatContainer objCreate = new global::Spine.NestedFloatContainer();
                global::ProtoBuf.ProtoReader.NoteObject(objCreate, source);
                obj = objCreate;
            }
            source.SkipField();
        }
        if (obj == null)
        {
            global::Spine.NestedFloatContainer objCreate = new global::Spine.NestedFloatContainer();
            global::ProtoBuf.ProtoReader.NoteObject(objCreate, source);
            obj = objCreate;
        }
        return obj;
    }
    /// <summary>
    /// The key is always written, even 0. The string is written only when non-null. For example,
    /// (3, "x") becomes field 1 = 3 and field 2 = "x", while (3, null) becomes field 1 alone.
    /// </summary>
    private static void Write(global::System.Collections.Generic.KeyValuePair<int, string> obj, global::ProtoBuf.ProtoWriter dest)
    {
        int valueKey = obj.Key;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(valueKey, dest);
        string valueValue = obj.Value;
        if (valueValue != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(valueValue, dest);
        }
    }
    /// <summary>
    /// KeyValuePair is immutable, so the parts are collected in locals seeded from the incoming
    /// pair and combined at the end. Reading (3, null)'s message into default yields (3, null),
    /// because the absent field 2 keeps the seeded null.
    /// </summary>
    private static global::System.Collections.Generic.KeyValuePair<int, string> Read(global::System.Collections.Generic.KeyValuePair<int, string> obj, global::ProtoBuf.ProtoReader source)
    {
        int objKey = obj.Key;
        string objValue = obj.Value;
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            case 1:
            {
                int value = source.ReadInt32();
                objKey = value;
                // These cases use break rather than continue, because the switch has its own
                // default that skips unknown fields. Every path then returns to the loop head.
                break;
            }
            case 2:
            {
                string value = source.ReadString();
                if (value != null)
                {
                    objValue = value;
                }
                break;
            }
            default:
            {
                source.SkipField();
                break;
            }
            }
        }
        // Always builds a new pair. If the message had no fields, the result equals the incoming
        // pair.
        obj = new global::System.Collections.Generic.KeyValuePair<int, string>(objKey, objValue);
        return obj;
    }
    /// <summary>
    /// Same field layout as NestedFloatContainer, but element is an int and is written as a varint
    /// (field 3, Variant) instead of Fixed32. A reader of one type cannot decode the other's field
    /// 3.
    /// </summary>
    private static void Write(global::Spine.NestedIntContainer obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (global::System.Object.ReferenceEquals(obj.GetType(), typeof(global::Spine.NestedIntContainer)) == false)
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Spine.NestedIntContainer), obj.GetType());
        }
    
        int valuexIndex = obj.xIndex;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(valuexIndex, dest);
        int valueyIndex = obj.yIndex;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(valueyIndex, dest);
        int valueelement = obj.element;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(valueelement, dest);
    }
    /// <summary>
    /// Same read loop as the float container, with all three fields read as Int32. An empty message
    /// returns a new instance with whatever values its constructor set.
    /// </summary>
    private static global::Spine.NestedIntContainer Read(global::Spine.NestedIntContainer obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            case 1:
            {
                if (obj == null)
                {
                    global::Spine.NestedIntContainer objCreate = new global::Spine.NestedIntContainer();
                    global::ProtoBuf.ProtoReader.NoteObject(objCreate, source);
                    obj = objCreate;
                }
                int value = source.ReadInt32();
                obj.xIndex = value;
                continue;
            }
            case 2:
            {
                if (obj == null)
                {
                    global::Spine.NestedIntContainer objCreate = new global::Spine.NestedIntContainer();
                    global::ProtoBuf.ProtoReader.NoteObject(objCreate, source);
                    obj = objCreate;
                }
                int value = source.ReadInt32();
                obj.yIndex = value;
                continue;
            }
            case 3:
            {
                if (obj == null)
                {
                    global::Spine.NestedIntContainer objCreate = new global::Spine.NestedIntContainer();
                    global::ProtoBuf.ProtoReader.NoteObject(objCreate, source);
                    obj = objCreate;
                }
                int value = source.ReadInt32();
                obj.element = value;
                continue;
            }
            }
            if (obj == null)
            {
                global::Spine.NestedIntContainer objCreate = new global::Spine.NestedIntContainer();
                global::ProtoBuf.ProtoReader.NoteObject(objCreate, source);
                obj = objCreate;
            }
            source.SkipField();
        }
        if (obj == null)
        {
            global::Spine.NestedIntContainer objCreate = new global::Spine.NestedIntContainer();
            global::ProtoBuf.ProtoReader.NoteObject(objCreate, source);
            obj = objCreate;
        }
        return obj;
    }
    /// <summary>
    /// Writes field 1 with a wire number chosen by name, from Alpha = 0 to RGBA8888 = 6. The wire
    /// number does not depend on the enum's underlying numeric value. A value outside these seven
    /// names throws after the field header has already been written.
    /// </summary>
    private static void Write(global::Spine.Format obj, global::ProtoBuf.ProtoWriter dest)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        switch (obj)
        {
        case global::Spine.Format.Alpha:
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
            break;
        }
        case global::Spine.Format.Intensity:
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
            break;
        }
        case global::Spine.Format.LuminanceAlpha:
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
            break;
        }
        case global::Spine.Format.RGB565:
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
            break;
        }
        case global::Spine.Format.RGBA4444:
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
            break;
        }
        case global::Spine.Format.RGB888:
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
            break;
        }
        case global::Spine.Format.RGBA8888:
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(6, dest);
            break;
        }
        default:
        {
            global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
            break;
        }
        }
    }
    /// <summary>
    /// Reads one Int32 at the reader's current position and maps 0 to 6 back to the named values.
    /// On success the incoming obj is always replaced. Any other number, for example 7, goes to
    /// ThrowEnumException.
    /// </summary>
    private static global::Spine.Format Read(global::Spine.Format obj, global::ProtoBuf.ProtoReader source)
    {
        int wireValue = source.ReadInt32();
        switch (wireValue)
        {
        case 0:
        {
            obj = global::Spine.Format.Alpha;
            break;
        }
        case 1:
        {
            obj = global::Spine.Format.Intensity;
            break;
        }
        case 2:
        {
            obj = global::Spine.Format.LuminanceAlpha;
            break;
        }
        case 3:
        {
            obj = global::Spine.Format.RGB565;
            break;
        }
        case 4:
        {
            obj = global::Spine.Format.RGBA4444;
            break;
        }
        case 5:
        {
            obj = global::Spine.Format.RGB888;
            break;
        }
        case 6:
        {
            obj = global::Spine.Format.RGBA8888;
            break;
        }
        default:
        {
            source.ThrowEnumException(typeof(global::Spine.Format), wireValue);
            break;
        }
        }
        return obj;
    }
    /// <summary>
    /// Same scheme as Format: field 1 carries a fixed number per name, Nearest = 0 through
    /// MipMapLinearLinear = 6. Unnamed values throw.
    /// </summary>
    private static void Write(global::Spine.TextureFilter obj, global::ProtoBuf.ProtoWriter dest)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        switch (obj)
        {
        case global::Spine.TextureFilter.Nearest:
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
            break;
        }
        case global::Spine.TextureFilter.Linear:
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
            break;
        }
        case global::Spine.TextureFilter.MipMap:
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
            break;
        }
        case global::Spine.TextureFilter.MipMapNearestNearest:
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
            break;
        }
        case global::Spine.TextureFilter.MipMapLinearNearest:
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
            break;
        }
        case global::Spine.TextureFilter.MipMapNearestLinear:
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
            break;
        }
        case global::Spine.TextureFilter.MipMapLinearLinear:
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(6, dest);
            break;
        }
        default:
        {
            global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
            break;
        }
        }
    }
    /// <summary>
    /// Inverse of the TextureFilter writer. Wire values 0 to 6 select a name, and anything else
    /// throws.
    /// </summary>
    private static global::Spine.TextureFilter Read(global::Spine.TextureFilter obj, global::ProtoBuf.ProtoReader source)
    {
        int wireValue = source.ReadInt32();
        switch (wireValue)
        {
        case 0:
        {
            obj = global::Spine.TextureFilter.Nearest;
            break;
        }
        case 1:
        {
            obj = global::Spine.TextureFilter.Linear;
            break;
        }
        case 2:
        {
            obj = global::Spine.TextureFilter.MipMap;
            break;
        }
        case 3:
        {
            obj = global::Spine.TextureFilter.MipMapNearestNearest;
            break;
        }
        case 4:
        {
            obj = global::Spine.TextureFilter.MipMapLinearNearest;
            break;
        }
        case 5:
        {
            obj = global::Spine.TextureFilter.MipMapNearestLinear;
            break;
        }
        case 6:
        {
            obj = global::Spine.TextureFilter.MipMapLinearLinear;
            break;
        }
        default:
        {
            source.ThrowEnumException(typeof(global::Spine.TextureFilter), wireValue);
            break;
        }
        }
        return obj;
    }
    /// <summary>
    /// Three names map to 0, 1 and 2 in this order: MirroredRepeat, ClampToEdge, Repeat. The wire
    /// number of ClampToEdge is therefore 1 regardless of how the enum itself numbers it.
    /// </summary>
    private static void Write(global::Spine.TextureWrap obj, global::ProtoBuf.ProtoWriter dest)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        switch (obj)
        {
        case global::Spine.TextureWrap.MirroredRepeat:
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
            break;
        }
        case global::Spine.TextureWrap.ClampToEdge:
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
            break;
        }
        case global::Spine.TextureWrap.Repeat:
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
            break;
        }
        default:
        {
            global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
            break;
        }
        }
    }
    /// <summary>
    /// Inverse of the TextureWrap writer. Only 0, 1 and 2 are accepted.
    /// </summary>
    private static global::Spine.TextureWrap Read(global::Spine.TextureWrap obj, global::ProtoBuf.ProtoReader source)
    {
        int wireValue = source.ReadInt32();
        switch (wireValue)
        {
        case 0:
        {
            obj = global::Spine.TextureWrap.MirroredRepeat;
            break;
        }
        case 1:
        {
            obj = global::Spine.TextureWrap.ClampToEdge;
            break;
        }
        case 2:
        {
            obj = global::Spine.TextureWrap.Repeat;
            break;
        }
        default:
        {
            source.ThrowEnumException(typeof(global::Spine.TextureWrap), wireValue);
            break;
        }
        }
        return obj;
    }
    /// <summary>
    /// Writes one skin attachment entry. Field 1 is always written as a nested message holding the
    /// (int, string) key, even for (0, null), which yields a field 1 containing only a zero varint.
    /// Field 2 holds the attachment and is written only when it is non-null.
    /// </summary>
    private static void Write(global::System.Collections.Generic.KeyValuePair<global::System.Collections.Generic.KeyValuePair<int, string>, global::Spine.Attachment> obj, global::ProtoBuf.ProtoWriter dest)
    {
        global::System.Collections.Generic.KeyValuePair<int, string> valueKey = obj.Key;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.SubItemToken valueKey_token = global::ProtoBuf.ProtoWriter.StartSubItem(null, dest);
        global::SpineDataSerializer.Write(valueKey, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(valueKey_token, dest);
        global::Spine.Attachment valueValue = obj.Value;
        if (valueValue != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            // The attachment is a reference type, so the instance itself is handed to StartSubItem
            // for the writer's nesting tracking. The struct key above passes null instead.
            global::ProtoBuf.SubItemToken valueValue_token = global::ProtoBuf.ProtoWriter.StartSubItem(valueValue, dest);
            global::SpineDataSerializer.Write(valueValue, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(valueValue_token, dest);
        }
    }
    /// <summary>
    /// Rebuilds an attachment entry from fields 1 and 2, skipping others. The attachment is read
    /// through the Attachment overload, which receives the current value so it can fill it.
    /// </summary>
    private static global::System.Collections.Generic.KeyValuePair<global::System.Collections.Generic.KeyValuePair<int, string>, global::Spine.Attachment> Read(global::System.Collections.Generic.KeyValuePair<global::System.Collections.Generic.KeyValuePair<int, string>, global::Spine.Attachment> obj, global::ProtoBuf.ProtoReader source)
    {
        global::System.Collections.Generic.KeyValuePair<int, string> objKey = obj.Key;
        global::Spine.Attachment objValue = obj.Value;
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            case 1:
            {
                // Seeding from objKey means that if field 1 appears twice, the second nested
                // message starts from the first result. A second message holding only a string
                // keeps the int read from the first.
                global::System.Collections.Generic.KeyValuePair<int, string> key = objKey;
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                key = global::SpineDataSerializer.Read(key, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                objKey = key;
                break;
            }
            case 2:
            {
                global::Spine.Attachment attachment = objValue;
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                attachment = global::SpineDataSerializer.Read(attachment, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                // A null result keeps the attachment already held instead of clearing it.
                if (attachment != null)
                {
                    objValue = attachment;
                }
                break;
            }
            default:
            {
                source.SkipField();
                break;
            }
            }
        }
        obj = new global::System.Collections.Generic.KeyValuePair<global::System.Collections.Generic.KeyValuePair<int, string>, global::Spine.Attachment>(objKey, objValue);
        return obj;
    }
    /// <summary>
    /// The integer returned is the case label Serialize and Deserialize switch on, so each
    /// knownTypes entry must match its case there; for example, Skin must map to 23. A type that is
    /// not in the map gets -1.
    /// </summary>
    protected override int GetKeyImpl(Type type)
    {
        int value;
        if (knownTypes.TryGetValue(type, out value))
        {
            return value;
        }
        return -1;
    }
    /// <summary>
    /// Casts value to the type for the key and calls the matching Write overload. A value of the
    /// wrong type fails at the cast. A key outside 0 to 30 writes nothing and raises no error.
    /// </summary>
    protected override void Serialize(int key, object value, global::ProtoBuf.ProtoWriter dest)
    {
        switch (key)
        {
        case 0:
        {
            global::SpineDataSerializer.Write((global::Spine.DrawOrderTimeline)value, dest);
            break;
        }
        case 1:
        {
            global::SpineDataSerializer.Write((global::Spine.EventTimeline)value, dest);
            break;
        }
        case 2:
        {
            global::SpineDataSerializer.Write((global::Spine.AttachmentTimeline)value, dest);
            break;
        }
        case 3:
        {
            global::SpineDataSerializer.Write((global::Spine.CurveTimeline)value, dest);
            break;
        }
        case 4:
        {
            global::SpineDataSerializer.Write((global::Spine.FFDTimeline)value, dest);
            break;
        }
        case 5:
        {
            global::SpineDataSerializer.Write((global::Spine.TranslateTimeline)value, dest);
            break;
        }
        case 6:
        {
            global::SpineDataSerializer.Write((global::Spine.ScaleTimeline)value, dest);
            break;
        }
        case 7:
        {
            global::SpineDataSerializer.Write((global::Spine.RotateTimeline)value, dest);
            break;
        }
        case 8:
        {
            global::SpineDataSerializer.Write((global::Spine.ColorTimeline)value, dest);
            break;
        }
        case 9:
        {
            global::SpineDataSerializer.Write((global::Spine.SkinnedMeshAttachment)value, dest);
            break;
        }
        case 10:
        {
            global::SpineDataSerializer.Write((global::Spine.RegionAttachment)value, dest);
            break;
        }
        case 11:
        {
            global::SpineDataSerializer.Write((global::Spine.MeshAttachment)value, dest);
            break;
        }
        case 12:
        {
            global::SpineDataSerializer.Write((global::Spine.BoundingBoxAttachment)value, dest);
            break;
        }
        case 13:
        {
            global::SpineDataSerializer.Write((global::Spine.SkeletonData)value, dest);
            break;
        }
        case 14:
        {
            global::SpineDataSerializer.Write((global::Spine.Animation)value, dest);
            break;
        }
        case 15:
        {
            global::SpineDataSerializer.Write((global::Spine.Timeline)value, dest);
            break;
        }
        case 16:
        {
            global::SpineDataSerializer.Write((global::Spine.AtlasPage)value, dest);
            break;
        }
        case 17:
        {
            global::SpineDataSerializer.Write((global::Spine.AtlasRegion)value, dest);
            break;
        }
        case 18:
        {
            global::SpineDataSerializer.Write((global::Spine.Attachment)value, dest);
            break;
        }
        case 19:
        {
            global::SpineDataSerializer.Write((global::Spine.BoneData)value, dest);
            break;
        }
        case 20:
        {
            global::SpineDataSerializer.Write((global::Spine.Event)value, dest);
            break;
        }
        case 21:
        {
            global::SpineDataSerializer.Write((global::Spine.EventData)value, dest);
            break;
        }
        case 22:
        {
            global::SpineDataSerializer.Write((global::Spine.SlotData)value, dest);
            break;
        }
        case 23:
        {
            global::SpineDataSerializer.Write((global::Spine.Skin)value, dest);
            break;
        }
        case 24:
        {
            global::SpineDataSerializer.Write((global::Spine.NestedFloatContainer)value, dest);
            break;
        }
        case 25:
        {
            global::SpineDataSerializer.Write((global::System.Collections.Generic.KeyValuePair<int, string>)value, dest);
            break;
        }
        case 26:
        {
            global::SpineDataSerializer.Write((global::Spine.NestedIntContainer)value, dest);
            break;
        }
        case 27:
        {
            global::SpineDataSerializer.Write((global::Spine.Format)value, dest);
            break;
        }
        case 28:
        {
            global::SpineDataSerializer.Write((global::Spine.TextureFilter)value, dest);
            break;
        }
        case 29:
        {
            global::SpineDataSerializer.Write((global::Spine.TextureWrap)value, dest);
            break;
        }
        case 30:
        {
            global::SpineDataSerializer.Write((global::System.Collections.Generic.KeyValuePair<global::System.Collections.Generic.KeyValuePair<int, string>, global::Spine.Attachment>)value, dest);
            break;
        }
        default:
        {
            break;
        }
        }
    }
    /// <summary>
    /// Returns the object produced by the matching Read overload. For class types a null value is
    /// passed through, and the reader then creates a new instance. Unboxing null for a struct or
    /// enum would throw, so keys 25 and 27 to 30 go through the ReadBoxed helpers. An unknown key
    /// returns null.
    /// </summary>
    protected override object Deserialize(int key, object value, global::ProtoBuf.ProtoReader source)
    {
        switch (key)
        {
        case 0:
        {
            return global::SpineDataSerializer.Read((global::Spine.DrawOrderTimeline)value, source);
        }
        case 1:
        {
            return global::SpineDataSerializer.Read((global::Spine.EventTimeline)value, source);
        }
        case 2:
        {
            return global::SpineDataSerializer.Read((global::Spine.AttachmentTimeline)value, source);
        }
        case 3:
        {
            return global::SpineDataSerializer.Read((global::Spine.CurveTimeline)value, source);
        }
        case 4:
        {
            return global::SpineDataSerializer.Read((global::Spine.FFDTimeline)value, source);
        }
        case 5:
        {
            return global::SpineDataSerializer.Read((global::Spine.TranslateTimeline)value, source);
        }
        case 6:
        {
            return global::SpineDataSerializer.Read((global::Spine.ScaleTimeline)value, source);
        }
        case 7:
        {
            return global::SpineDataSerializer.Read((global::Spine.RotateTimeline)value, source);
        }
        case 8:
        {
            return global::SpineDataSerializer.Read((global::Spine.ColorTimeline)value, source);
        }
        case 9:
        {
            return global::SpineDataSerializer.Read((global::Spine.SkinnedMeshAttachment)value, source);
        }
        case 10:
        {
            return global::SpineDataSerializer.Read((global::Spine.RegionAttachment)value, source);
        }
        case 11:
        {
            return global::SpineDataSerializer.Read((global::Spine.MeshAttachment)value, source);
        }
        case 12:
        {
            return global::SpineDataSerializer.Read((global::Spine.BoundingBoxAttachment)value, source);
        }
        case 13:
        {
            return global::SpineDataSerializer.Read((global::Spine.SkeletonData)value, source);
        }
        case 14:
        {
            return global::SpineDataSerializer.Read((global::Spine.Animation)value, source);
        }
        case 15:
        {
            return global::SpineDataSerializer.Read((global::Spine.Timeline)value, source);
        }
        case 16:
        {
            return global::SpineDataSerializer.Read((global::Spine.AtlasPage)value, source);
        }
        case 17:
        {
            return global::SpineDataSerializer.Read((global::Spine.AtlasRegion)value, source);
        }
        case 18:
        {
            return global::SpineDataSerializer.Read((global::Spine.Attachment)value, source);
        }
        case 19:
        {
            return global::SpineDataSerializer.Read((global::Spine.BoneData)value, source);
        }
        case 20:
        {
            return global::SpineDataSerializer.Read((global::Spine.Event)value, source);
        }
        case 21:
        {
            return global::SpineDataSerializer.Read((global::Spine.EventData)value, source);
        }
        case 22:
        {
            return global::SpineDataSerializer.Read((global::Spine.SlotData)value, source);
        }
        case 23:
        {
            return global::SpineDataSerializer.Read((global::Spine.Skin)value, source);
        }
        case 24:
        {
            return global::SpineDataSerializer.Read((global::Spine.NestedFloatContainer)value, source);
        }
        case 25:
        {
            return global::SpineDataSerializer.ReadBoxedKeyValuePair(value, source);
        }
        case 26:
        {
            return global::SpineDataSerializer.Read((global::Spine.NestedIntContainer)value, source);
        }
        case 27:
        {
            return global::SpineDataSerializer.ReadBoxedFormat(value, source);
        }
        case 28:
        {
            return global::SpineDataSerializer.ReadBoxedTextureFilter(value, source);
        }
        case 29:
        {
            return global::SpineDataSerializer.ReadBoxedTextureWrap(value, source);
        }
        case 30:
        {
            return global::SpineDataSerializer.ReadBoxedSkinEntry(value, source);
        }
        default:
        {
            return null;
        }
        }
    }
    /// <summary>
    /// A null box is replaced by default (0, null), so reading a message with only field 1 = 5
    /// returns (5, null). A non-null box is unboxed and used as the seed. The result is returned
    /// boxed.
    /// </summary>
    internal static global::System.Object ReadBoxedKeyValuePair(object value, global::ProtoBuf.ProtoReader source)
    {
        return value == null ? global::SpineDataSerializer.Read(default(global::System.Collections.Generic.KeyValuePair<int, string>), source) : global::SpineDataSerializer.Read((global::System.Collections.Generic.KeyValuePair<int, string>)value, source);
    }
    /// <summary>
    /// A null box becomes the enum's zero value. That seed never shows in the result, because Read
    /// either overwrites it with a named value or throws.
    /// </summary>
    internal static global::System.Object ReadBoxedFormat(object value, global::ProtoBuf.ProtoReader source)
    {
        return value == null ? global::SpineDataSerializer.Read(default(global::Spine.Format), source) : global::SpineDataSerializer.Read((global::Spine.Format)value, source);
    }
    /// <summary>
    /// Same null-to-default substitution as for Format. The read value always replaces the seed.
    /// </summary>
    internal static global::System.Object ReadBoxedTextureFilter(object value, global::ProtoBuf.ProtoReader source)
    {
        return value == null ? global::SpineDataSerializer.Read(default(global::Spine.TextureFilter), source) : global::SpineDataSerializer.Read((global::Spine.TextureFilter)value, source);
    }
    /// <summary>
    /// Same pattern for TextureWrap: a null box is replaced by the default value before Read maps
    /// the wire number.
    /// </summary>
    internal static global::System.Object ReadBoxedTextureWrap(object value, global::ProtoBuf.ProtoReader source)
    {
        return value == null ? global::SpineDataSerializer.Read(default(global::Spine.TextureWrap), source) : global::SpineDataSerializer.Read((global::Spine.TextureWrap)value, source);
    }
    /// <summary>
    /// A null box becomes an entry with key (0, null) and a null attachment. Fields absent from the
    /// message keep those defaults in the boxed result.
    /// </summary>
    internal static global::System.Object ReadBoxedSkinEntry(object value, global::ProtoBuf.ProtoReader source)
    {
        return value == null ? global::SpineDataSerializer.Read(default(global::System.Collections.Generic.KeyValuePair<global::System.Collections.Generic.KeyValuePair<int, string>, global::Spine.Attachment>), source) : global::SpineDataSerializer.Read((global::System.Collections.Generic.KeyValuePair<global::System.Collections.Generic.KeyValuePair<int, string>, global::Spine.Attachment>)value, source);
    }
}
#pragma warning restore CS1591, CS0612, NU1701, IDE1006
