/*
 * Serializes Spine animation timelines to and from the protobuf wire format through hand-written
 * protobuf-net ProtoWriter and ProtoReader calls, with one Write and one Read per type. Subtypes
 * are nested. A CurveTimeline writes its concrete subtype's payload as a length-delimited 2xx
 * field and then its own curves as field 1. A TranslateTimeline does the same for ScaleTimeline
 * under field 204. Reading mirrors this: the 2xx field it meets picks the concrete instance, and
 * objects are created only when a field arrives. Float arrays and collections that are read are
 * appended to any already present.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class SpineDataSerializer : TypeModel
{
    /// <summary>
    /// Writes an AttachmentTimeline as a flat message: field 1 slot index, field 2 packed frames,
    /// and one nested field-3 message per dictionary entry. Only the exact type is accepted; any
    /// subclass reaches ThrowUnexpectedSubtype instead of being written.
    /// </summary>
    private static void Write(Spine.AttachmentTimeline timeline, ProtoWriter writer)
    {
        if (timeline.GetType() != typeof(Spine.AttachmentTimeline))
        {
            ThrowUnexpectedSubtype(typeof(Spine.AttachmentTimeline), timeline.GetType());
        }
        int slotIndex = timeline.slotIndex;
        // Zero is not written, so on read slotIndex keeps whatever the instance already holds.
        if (slotIndex != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(slotIndex, writer);
        }
        WritePackedSingles(2, timeline.frames, writer);
        // A null dictionary and an empty one both produce no field 3, so on read the target's
        // dictionary is left as it was.
        Dictionary<int, string> names = timeline.attachmentNamesDictionary;
        if (names != null)
        {
            foreach (KeyValuePair<int, string> entry in names)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                // Each entry is its own length-delimited message; its key and value layout comes
                // from the Write overload for KeyValuePair<int, string>.
                SubItemToken token = ProtoWriter.StartSubItem(null, writer);
                Write(entry, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
    }

    /// <summary>
    /// Reads into the given timeline, or creates one on the first field. An empty message still
    /// returns a new instance through the final CreateIfNull. Unknown field numbers are skipped.
    /// </summary>
    private static Spine.AttachmentTimeline Read(Spine.AttachmentTimeline timeline, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // Creating inside the loop keeps a null input null until a field actually arrives. The
            // new instance is registered with the reader at that moment.
            timeline = CreateIfNull(timeline, reader);
            switch (field)
            {
                case 1:
                    timeline.slotIndex = reader.ReadInt32();
                    break;
                case 2:
                    // Frames are appended to any existing array, so a repeated field 2
                    // concatenates rather than replaces.
                    timeline.frames = ReadPackedSingles(timeline.frames, reader);
                    break;
                case 3:
                    Dictionary<int, string> original = timeline.attachmentNamesDictionary;
                    Dictionary<int, string> names = original ?? new Dictionary<int, string>();
                    // Consecutive field-3 entries are read in one pass. A key the dictionary
                    // already holds takes the value read, so the last entry for a key wins.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        KeyValuePair<int, string> entry = Read(default(KeyValuePair<int, string>), reader);
                        ProtoReader.EndSubItem(token, reader);
                        names[entry.Key] = entry.Value;
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    // Assigns only when a new dictionary was created; an existing one was filled
                    // in place.
                    if (!ReferenceEquals(original, names))
                    {
                        timeline.attachmentNamesDictionary = names;
                    }
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }
        return CreateIfNull(timeline, reader);
    }

    /// <summary>
    /// Writes the subtype payload first, nested under 202, 203, 205 or 209, then the base curves as
    /// field 1. That order lets Read build the concrete instance before field 1 needs one.
    /// ScaleTimeline passes the TranslateTimeline check, so it goes through that branch, which adds
    /// its own 204 layer.
    /// </summary>
    private static void Write(Spine.CurveTimeline timeline, ProtoWriter writer)
    {
        SubItemToken token;
        if (timeline is Spine.RotateTimeline)
        {
            ProtoWriter.WriteFieldHeader(202, WireType.String, writer);
            token = ProtoWriter.StartSubItem(null, writer);
            Write((Spine.RotateTimeline)timeline, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        else if (timeline is Spine.TranslateTimeline)
        {
            ProtoWriter.WriteFieldHeader(203, WireType.String, writer);
            token = ProtoWriter.StartSubItem(null, writer);
            Write((Spine.TranslateTimeline)timeline, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        else if (timeline is Spine.ColorTimeline)
        {
            ProtoWriter.WriteFieldHeader(205, WireType.String, writer);
            token = ProtoWriter.StartSubItem(null, writer);
            Write((Spine.ColorTimeline)timeline, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        else if (timeline is Spine.FFDTimeline)
        {
            ProtoWriter.WriteFieldHeader(209, WireType.String, writer);
            token = ProtoWriter.StartSubItem(null, writer);
            Write((Spine.FFDTimeline)timeline, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        else if (timeline.GetType() != typeof(Spine.CurveTimeline))
        {
            ThrowUnexpectedSubtype(typeof(Spine.CurveTimeline), timeline.GetType());
        }
        WritePackedSingles(1, timeline.curves, writer);
    }

    /// <summary>
    /// Returns the instance the 2xx fields produced, which may differ from the one passed in. This
    /// method never constructs a CurveTimeline itself. With no instance given and no subtype field
    /// first, field 1, an unknown field or an empty message all end in ThrowCannotCreateInstance.
    /// </summary>
    private static Spine.CurveTimeline Read(Spine.CurveTimeline timeline, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            SubItemToken token;
            switch (field)
            {
                case 1:
                    if (timeline == null)
                    {
                        ThrowCannotCreateInstance(typeof(Spine.CurveTimeline));
                    }
                    timeline.curves = ReadPackedSingles(timeline.curves, reader);
                    break;
                // Subtype payloads sit under the 2xx fields of the CurveTimeline message. If an
                // instance of another type already exists, Merge copies it into a fresh subtype
                // instance before the nested payload is read into that instance. An instance of a
                // sibling kind is not merged, since it would write its own 2xx field again and
                // recurse without end; the fresh instance replaces it.
                case 202:
                    if (timeline != null && !(timeline is Spine.RotateTimeline))
                    {
                        Spine.RotateTimeline created = new Spine.RotateTimeline();
                        ProtoReader.NoteObject(created, reader);
                        timeline = timeline.GetType().IsInstanceOfType(created) ? (Spine.CurveTimeline)ProtoReader.Merge(reader, timeline, created) : created;
                    }
                    // When timeline was null, the cast yields null and Read(RotateTimeline)
                    // creates the instance on its first field. The same holds for the other three
                    // branches.
                    Spine.RotateTimeline rotate = (Spine.RotateTimeline)timeline;
                    token = ProtoReader.StartSubItem(reader);
                    timeline = Read(rotate, reader);
                    ProtoReader.EndSubItem(token, reader);
                    break;
                case 203:
                    if (timeline != null && !(timeline is Spine.TranslateTimeline))
                    {
                        Spine.TranslateTimeline created = new Spine.TranslateTimeline();
                        ProtoReader.NoteObject(created, reader);
                        timeline = timeline.GetType().IsInstanceOfType(created) ? (Spine.CurveTimeline)ProtoReader.Merge(reader, timeline, created) : created;
                    }
                    Spine.TranslateTimeline translate = (Spine.TranslateTimeline)timeline;
                    token = ProtoReader.StartSubItem(reader);
                    timeline = Read(translate, reader);
                    ProtoReader.EndSubItem(token, reader);
                    break;
                case 205:
                    if (timeline != null && !(timeline is Spine.ColorTimeline))
                    {
                        Spine.ColorTimeline created = new Spine.ColorTimeline();
                        ProtoReader.NoteObject(created, reader);
                        timeline = timeline.GetType().IsInstanceOfType(created) ? (Spine.CurveTimeline)ProtoReader.Merge(reader, timeline, created) : created;
                    }
                    Spine.ColorTimeline color = (Spine.ColorTimeline)timeline;
                    token = ProtoReader.StartSubItem(reader);
                    timeline = Read(color, reader);
                    ProtoReader.EndSubItem(token, reader);
                    break;
                case 209:
                    if (timeline != null && !(timeline is Spine.FFDTimeline))
                    {
                        Spine.FFDTimeline created = new Spine.FFDTimeline();
                        ProtoReader.NoteObject(created, reader);
                        timeline = timeline.GetType().IsInstanceOfType(created) ? (Spine.CurveTimeline)ProtoReader.Merge(reader, timeline, created) : created;
                    }
                    Spine.FFDTimeline ffd = (Spine.FFDTimeline)timeline;
                    token = ProtoReader.StartSubItem(reader);
                    timeline = Read(ffd, reader);
                    ProtoReader.EndSubItem(token, reader);
                    break;
                default:
                    if (timeline == null)
                    {
                        ThrowCannotCreateInstance(typeof(Spine.CurveTimeline));
                    }
                    reader.SkipField();
                    break;
            }
        }
        if (timeline == null)
        {
            ThrowCannotCreateInstance(typeof(Spine.CurveTimeline));
        }
        return timeline;
    }

    /// <summary>
    /// Same layout as AttachmentTimeline, except field 3 carries one nested message per vertex
    /// container, in list order.
    /// </summary>
    private static void Write(Spine.FFDTimeline timeline, ProtoWriter writer)
    {
        if (timeline.GetType() != typeof(Spine.FFDTimeline))
        {
            ThrowUnexpectedSubtype(typeof(Spine.FFDTimeline), timeline.GetType());
        }
        int slotIndex = timeline.slotIndex;
        if (slotIndex != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(slotIndex, writer);
        }
        WritePackedSingles(2, timeline.frames, writer);
        List<Spine.NestedFloatContainer> vertices = timeline.frameVerticesList;
        if (vertices != null)
        {
            foreach (Spine.NestedFloatContainer item in vertices)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
    }

    /// <summary>
    /// Field-3 containers are appended to any existing list, so reading into a populated timeline
    /// extends the list rather than replacing it.
    /// </summary>
    private static Spine.FFDTimeline Read(Spine.FFDTimeline timeline, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            timeline = CreateIfNull(timeline, reader);
            switch (field)
            {
                case 1:
                    timeline.slotIndex = reader.ReadInt32();
                    break;
                case 2:
                    timeline.frames = ReadPackedSingles(timeline.frames, reader);
                    break;
                case 3:
                    List<Spine.NestedFloatContainer> original = timeline.frameVerticesList;
                    List<Spine.NestedFloatContainer> vertices = original ?? new List<Spine.NestedFloatContainer>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Each entry is read from a null seed, not merged into the element already
                        // at the same position.
                        Spine.NestedFloatContainer item = Read((Spine.NestedFloatContainer)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        vertices.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    if (!ReferenceEquals(original, vertices))
                    {
                        timeline.frameVerticesList = vertices;
                    }
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }
        return CreateIfNull(timeline, reader);
    }

    /// <summary>
    /// Writes the ScaleTimeline layer, if any, as field 204 before the shared bone index and
    /// frames. A ScaleTimeline therefore has its fields 1 and 2 at the TranslateTimeline level,
    /// while its own nested message stays empty.
    /// </summary>
    private static void Write(Spine.TranslateTimeline timeline, ProtoWriter writer)
    {
        if (timeline is Spine.ScaleTimeline)
        {
            ProtoWriter.WriteFieldHeader(204, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(null, writer);
            Write((Spine.ScaleTimeline)timeline, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        else if (timeline.GetType() != typeof(Spine.TranslateTimeline))
        {
            ThrowUnexpectedSubtype(typeof(Spine.TranslateTimeline), timeline.GetType());
        }
        int boneIndex = timeline.boneIndex;
        if (boneIndex != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(boneIndex, writer);
        }
        WritePackedSingles(2, timeline.frames, writer);
    }

    /// <summary>
    /// Fields 1 and 2 and unknown fields create a plain TranslateTimeline on demand, but field 204
    /// does not. A null input meeting 204 first therefore becomes a ScaleTimeline built by
    /// Read(ScaleTimeline), and later fields 1 and 2 land on it.
    /// </summary>
    private static Spine.TranslateTimeline Read(Spine.TranslateTimeline timeline, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    timeline = CreateIfNull(timeline, reader);
                    timeline.boneIndex = reader.ReadInt32();
                    break;
                case 2:
                    timeline = CreateIfNull(timeline, reader);
                    timeline.frames = ReadPackedSingles(timeline.frames, reader);
                    break;
                case 204:
                    // There is no sibling check here, unlike the CurveTimeline reader. Any
                    // non-Scale instance, including a plain one created by an earlier field 1 or
                    // 2, is merged into the new ScaleTimeline, which then replaces it.
                    if (timeline != null && !(timeline is Spine.ScaleTimeline))
                    {
                        Spine.ScaleTimeline created = new Spine.ScaleTimeline();
                        ProtoReader.NoteObject(created, reader);
                        timeline = (Spine.TranslateTimeline)ProtoReader.Merge(reader, timeline, created);
                    }
                    Spine.ScaleTimeline scale = (Spine.ScaleTimeline)timeline;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    timeline = Read(scale, reader);
                    ProtoReader.EndSubItem(token, reader);
                    break;
                default:
                    timeline = CreateIfNull(timeline, reader);
                    reader.SkipField();
                    break;
            }
        }
        return CreateIfNull(timeline, reader);
    }

    /// <summary>
    /// Checks the type only. ScaleTimeline's bone index and frames are written by the
    /// TranslateTimeline level.
    /// </summary>
    private static void Write(Spine.ScaleTimeline timeline, ProtoWriter writer)
    {
        if (timeline.GetType() != typeof(Spine.ScaleTimeline))
        {
            ThrowUnexpectedSubtype(typeof(Spine.ScaleTimeline), timeline.GetType());
        }
    }

    /// <summary>
    /// Skips every field, since none are defined at this level. It still returns an instance, so
    /// the cast after field 204 yields a ScaleTimeline.
    /// </summary>
    private static Spine.ScaleTimeline Read(Spine.ScaleTimeline timeline, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            timeline = CreateIfNull(timeline, reader);
            reader.SkipField();
        }
        return CreateIfNull(timeline, reader);
    }

    /// <summary>
    /// Same bone-index and frames layout as TranslateTimeline, but with no subtype layer; a zero
    /// bone index is left off the wire.
    /// </summary>
    private static void Write(Spine.RotateTimeline timeline, ProtoWriter writer)
    {
        if (timeline.GetType() != typeof(Spine.RotateTimeline))
        {
            ThrowUnexpectedSubtype(typeof(Spine.RotateTimeline), timeline.GetType());
        }
        int boneIndex = timeline.boneIndex;
        if (boneIndex != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(boneIndex, writer);
        }
        WritePackedSingles(2, timeline.frames, writer);
    }

    /// <summary>
    /// Any field creates the instance. Unknown fields are skipped, and frames are appended to an
    /// existing array.
    /// </summary>
    private static Spine.RotateTimeline Read(Spine.RotateTimeline timeline, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            timeline = CreateIfNull(timeline, reader);
            switch (field)
            {
                case 1:
                    timeline.boneIndex = reader.ReadInt32();
                    break;
                case 2:
                    timeline.frames = ReadPackedSingles(timeline.frames, reader);
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }
        return CreateIfNull(timeline, reader);
    }

    /// <summary>
    /// Layout matches AttachmentTimeline without field 3: the slot index when non-zero, then the
    /// packed frames.
    /// </summary>
    private static void Write(Spine.ColorTimeline timeline, ProtoWriter writer)
    {
        if (timeline.GetType() != typeof(Spine.ColorTimeline))
        {
            ThrowUnexpectedSubtype(typeof(Spine.ColorTimeline), timeline.GetType());
        }
        int slotIndex = timeline.slotIndex;
        if (slotIndex != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(slotIndex, writer);
        }
        WritePackedSingles(2, timeline.frames, writer);
    }

    /// <summary>
    /// Constructs a T only when value is null and registers it with NoteObject at once, so the
    /// reader knows the object before any nested reads. Non-null values pass through unchanged.
    /// </summary>
    private static T CreateIfNull<T>(T value, ProtoReader reader) where T : class, new()
    {
        if (value == null)
        {
            value = new T();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// A null array writes nothing, so the target keeps its array on read. An empty array writes a
    /// zero-length field, which reads back as an empty array when the target held null. Values go
    /// in one length-delimited block of 4-byte floats, because SetPackedField makes the per-element
    /// WriteFieldHeader calls emit no header. For [1.5, 2] the block holds 8 bytes of payload.
    /// </summary>
    private static void WritePackedSingles(int fieldNumber, float[] values, ProtoWriter writer)
    {
        if (values == null)
        {
            return;
        }
        ProtoWriter.WriteFieldHeader(fieldNumber, WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(values, writer);
        ProtoWriter.SetPackedField(fieldNumber, writer);
        for (int i = 0; i < values.Length; i++)
        {
            ProtoWriter.WriteFieldHeader(fieldNumber, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(values[i], writer);
        }
        ProtoWriter.EndSubItem(token, writer);
    }

    /// <summary>
    /// Accepts both encodings: repeated Fixed32 fields each with its own header, and a single
    /// packed block. New values go after the existing ones: existing [1, 2] plus a read [3] gives
    /// [1, 2, 3]. A null existing array and an empty block give an empty array, not null.
    /// </summary>
    private static float[] ReadPackedSingles(float[] existing, ProtoReader reader)
    {
        List<float> values = new List<float>();
        if (reader.WireType != WireType.String)
        {
            // Unpacked form: the first value's header is already consumed. TryReadFieldHeader
            // takes the next header only when it carries the same field number, and otherwise
            // leaves it for the caller's loop.
            int fieldNumber = reader.FieldNumber;
            do
            {
                values.Add(reader.ReadSingle());
            } while (reader.TryReadFieldHeader(fieldNumber));
        }
        else
        {
            SubItemToken token = ProtoReader.StartSubItem(reader);
            // Reads 4-byte floats until the end of the length-delimited block.
            while (ProtoReader.HasSubValue(WireType.Fixed32, reader))
            {
                values.Add(reader.ReadSingle());
            }
            ProtoReader.EndSubItem(token, reader);
        }
        int existingLength = existing == null ? 0 : existing.Length;
        // A fresh array is always allocated, so callers must assign the return value back to their
        // field.
        float[] result = new float[existingLength + values.Count];
        if (existingLength != 0)
        {
            existing.CopyTo(result, 0);
        }
        values.CopyTo(result, existingLength);
        return result;
    }
}
