/*
 * Decodes a Spine.RegionAttachment from a protobuf-net ProtoReader and encodes a
 * Spine.MeshAttachment to a ProtoWriter. Read loops over field headers and dispatches on the field
 * number: it creates the attachment lazily, registers it with the reader, and merges repeated
 * float fields onto any arrays already present. Write emits the mesh fields in ascending
 * field-number order and skips nulls and default values. Both methods hand the nested AtlasRegion
 * to their AtlasRegion overloads inside a length-delimited sub-item. The two types use different
 * field numbers: the region attachment uses 10–30 and the mesh uses 2–26.
 */
using System;
using System.Collections.Generic;
using Spine;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class SpineDataSerializer : ProtoBuf.Meta.TypeModel {

	/// <summary>
	/// Fills obj if one is passed and otherwise builds a new attachment. Fields already set on a
	/// passed-in obj stay unless the stream overwrites them, so a second message merges into the
	/// first.
	/// </summary>
	static Spine.RegionAttachment Read(Spine.RegionAttachment obj, ProtoReader reader) {
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop. Fields may arrive in any order.
		while (reader.ReadFieldHeader() > 0) {
			System.Single fieldValue;
			switch (reader.FieldNumber
				) {
				case 10:
					// Every case repeats this lazy creation. NoteObject registers the new instance
					// with the reader before any field is assigned, so the reader's reference
					// tracking sees the same object that gets filled.
					if (obj == null) { ProtoReader.NoteObject(obj = new Spine.RegionAttachment(), reader); }
					// Scalar floats arrive as 4-byte Fixed32 values. A later duplicate of the same
					// field overwrites the earlier one.
					fieldValue = reader.ReadSingle();
					obj.x = fieldValue;
					break;
				case 11:
					if (obj == null) { ProtoReader.NoteObject(obj = new Spine.RegionAttachment(), reader); }
					fieldValue = reader.ReadSingle();
					obj.y = fieldValue;
					break;
				case 12:
					if (obj == null) { ProtoReader.NoteObject(obj = new Spine.RegionAttachment(), reader); }
					fieldValue = reader.ReadSingle();
					obj.rotation = fieldValue;
					break;
				case 13:
					if (obj == null) { ProtoReader.NoteObject(obj = new Spine.RegionAttachment(), reader); }
					fieldValue = reader.ReadSingle();
					obj.scaleX = fieldValue;
					break;
				case 14:
					if (obj == null) { ProtoReader.NoteObject(obj = new Spine.RegionAttachment(), reader); }
					fieldValue = reader.ReadSingle();
					obj.scaleY = fieldValue;
					break;
				case 15:
					if (obj == null) { ProtoReader.NoteObject(obj = new Spine.RegionAttachment(), reader); }
					fieldValue = reader.ReadSingle();
					obj.width = fieldValue;
					break;
				case 16:
					if (obj == null) { ProtoReader.NoteObject(obj = new Spine.RegionAttachment(), reader); }
					fieldValue = reader.ReadSingle();
					obj.height = fieldValue;
					break;
				case 17:
					if (obj == null) { ProtoReader.NoteObject(obj = new Spine.RegionAttachment(), reader); }
					fieldValue = reader.ReadSingle();
					obj.regionOffsetX = fieldValue;
					break;
				case 18:
					if (obj == null) { ProtoReader.NoteObject(obj = new Spine.RegionAttachment(), reader); }
					fieldValue = reader.ReadSingle();
					obj.regionOffsetY = fieldValue;
					break;
				case 19:
					if (obj == null) { ProtoReader.NoteObject(obj = new Spine.RegionAttachment(), reader); }
					fieldValue = reader.ReadSingle();
					obj.regionWidth = fieldValue;
					break;
				case 20:
					if (obj == null) { ProtoReader.NoteObject(obj = new Spine.RegionAttachment(), reader); }
					fieldValue = reader.ReadSingle();
					obj.regionHeight = fieldValue;
					break;
				case 21:
					if (obj == null) { ProtoReader.NoteObject(obj = new Spine.RegionAttachment(), reader); }
					fieldValue = reader.ReadSingle();
					obj.regionOriginalWidth = fieldValue;
					break;
				case 22:
					if (obj == null) { ProtoReader.NoteObject(obj = new Spine.RegionAttachment(), reader); }
					fieldValue = reader.ReadSingle();
					obj.regionOriginalHeight = fieldValue;
					break;
				case 23:
					if (obj == null) { ProtoReader.NoteObject(obj = new Spine.RegionAttachment(), reader); }
					System.Single[] oldOffset = obj.offset;
					List<System.Single> offsetValues = new List<System.Single>();
					// Handles both encodings of a repeated float. WireType.String means a packed,
					// length-delimited block of Fixed32 values read until the block ends. Any
					// other wire type means one value per header, and TryReadFieldHeader keeps
					// consuming headers while the next field number is still 23.
					if (reader.WireType == WireType.String) {
						SubItemToken token = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Fixed32, reader)) {
							offsetValues.Add(reader.ReadSingle());
						}
						ProtoReader.EndSubItem(token, reader);
					} else {
						int field = reader.FieldNumber;
						do { offsetValues.Add(reader.ReadSingle()); } while (reader.TryReadFieldHeader(field));
					}
					// New values are appended after the existing ones rather than replacing them.
					// For example, an existing offset of length 2 plus 3 decoded values gives a
					// 5-element array holding the old 2 first.
					int oldOffsetLength = oldOffset == null ? 0 : oldOffset.Length;
					System.Single[] mergedOffset = new System.Single[oldOffsetLength + offsetValues.Count];
					if (oldOffsetLength != 0) { oldOffset.CopyTo(mergedOffset, 0); }
					offsetValues.CopyTo(mergedOffset, oldOffsetLength);
					if (mergedOffset != null) { obj.offset = mergedOffset; }
					break;
				case 24:
					if (obj == null) { ProtoReader.NoteObject(obj = new Spine.RegionAttachment(), reader); }
					// Same packed-or-unpacked decoding and append-merge as the offset case,
					// applied to uvs at field 24.
					System.Single[] oldUvs = obj.uvs;
					List<System.Single> uvValues = new List<System.Single>();
					if (reader.WireType == WireType.String) {
						SubItemToken token = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Fixed32, reader)) {
							uvValues.Add(reader.ReadSingle());
						}
						ProtoReader.EndSubItem(token, reader);
					} else {
						int field = reader.FieldNumber;
						do { uvValues.Add(reader.ReadSingle()); } while (reader.TryReadFieldHeader(field));
					}
					int oldUvsLength = oldUvs == null ? 0 : oldUvs.Length;
					System.Single[] mergedUvs = new System.Single[oldUvsLength + uvValues.Count];
					if (oldUvsLength != 0) { oldUvs.CopyTo(mergedUvs, 0); }
					uvValues.CopyTo(mergedUvs, oldUvsLength);
					if (mergedUvs != null) { obj.uvs = mergedUvs; }
					break;
				case 25:
					if (obj == null) { ProtoReader.NoteObject(obj = new Spine.RegionAttachment(), reader); }
					fieldValue = reader.ReadSingle();
					obj.r = fieldValue;
					break;
				case 26:
					if (obj == null) { ProtoReader.NoteObject(obj = new Spine.RegionAttachment(), reader); }
					fieldValue = reader.ReadSingle();
					obj.g = fieldValue;
					break;
				case 27:
					if (obj == null) { ProtoReader.NoteObject(obj = new Spine.RegionAttachment(), reader); }
					fieldValue = reader.ReadSingle();
					obj.b = fieldValue;
					break;
				case 28:
					if (obj == null) { ProtoReader.NoteObject(obj = new Spine.RegionAttachment(), reader); }
					fieldValue = reader.ReadSingle();
					obj.a = fieldValue;
					break;
				case 29:
					if (obj == null) { ProtoReader.NoteObject(obj = new Spine.RegionAttachment(), reader); }
					// Path is assigned only when the reader returns a non-null string, so a null
					// leaves any existing Path in place.
					System.String path = reader.ReadString();
					if (path != null) { obj.Path = path; }
					break;
				case 30:
					if (obj == null) { ProtoReader.NoteObject(obj = new Spine.RegionAttachment(), reader); }
					// The current RendererObject is passed down so the nested message merges into
					// it instead of always replacing it.
					Spine.AtlasRegion oldRegion = obj.RendererObject;
					// StartSubItem bounds the reader to the length-delimited nested message, so
					// the inner Read's header loop stops at its end. EndSubItem then returns the
					// reader to the outer message.
					SubItemToken regionToken = ProtoReader.StartSubItem(reader);
					Spine.AtlasRegion region = Read(oldRegion, reader);
					ProtoReader.EndSubItem(regionToken, reader);
					if (region != null) { obj.RendererObject = region; }
					break;
				default:
					// Unknown field numbers are skipped, but the attachment is still created, so a
					// message made only of unknown fields still yields an object.
					if (obj == null) { ProtoReader.NoteObject(obj = new Spine.RegionAttachment(), reader); }
					reader.SkipField();
					break;
			}
		}
		if (obj == null) { ProtoReader.NoteObject(obj = new Spine.RegionAttachment(), reader); } // if object is empty
		return obj;
	}

	/// <summary>
	/// Writes only non-default values, so a reader leaves omitted fields at whatever the target
	/// already holds. A float that is exactly 0, a false bool or a null array therefore never
	/// reaches the stream.
	/// </summary>
	static void Write(Spine.MeshAttachment obj, ProtoWriter writer) {
		// Only the exact MeshAttachment type is accepted. Any subclass instance throws instead of
		// being written as its base type.
		if (obj.GetType() != typeof(Spine.MeshAttachment)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Spine.MeshAttachment), obj.GetType());
		Single[] vertices = obj.vertices;
		if (vertices != null) {
			// Packed repeated field: a String-typed header, then StartSubItem for the length
			// prefix. SetPackedField makes the per-element headers for field 2 collapse into raw
			// values. Three vertices give a 12-byte payload (3 × 4-byte Fixed32).
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken token1 = ProtoWriter.StartSubItem(vertices, writer);
			ProtoWriter.SetPackedField(2, writer);
			for (int i = 0; i < vertices.Length; i++) {
				Single vertex = vertices[i];
				ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(vertex, writer);
			}
			ProtoWriter.EndSubItem(token1, writer);
		}
		Single[] uvs = obj.uvs;
		if (uvs != null) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			SubItemToken token2 = ProtoWriter.StartSubItem(uvs, writer);
			ProtoWriter.SetPackedField(3, writer);
			for (int i = 0; i < uvs.Length; i++) {
				Single uv = uvs[i];
				ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(uv, writer);
			}
			ProtoWriter.EndSubItem(token2, writer);
		}
		Single[] regionUVs = obj.regionUVs;
		if (regionUVs != null) {
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			SubItemToken token3 = ProtoWriter.StartSubItem(regionUVs, writer);
			ProtoWriter.SetPackedField(4, writer);
			for (int i = 0; i < regionUVs.Length; i++) {
				Single regionUV = regionUVs[i];
				ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(regionUV, writer);
			}
			ProtoWriter.EndSubItem(token3, writer);
		}
		// Triangle indices are packed as varints, so payload size depends on the values. For
		// example, index 5 takes 1 byte and index 300 takes 2.
		Int32[] triangles = obj.triangles;
		if (triangles != null) {
			ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
			SubItemToken token4 = ProtoWriter.StartSubItem(triangles, writer);
			ProtoWriter.SetPackedField(5, writer);
			for (int i = 0; i < triangles.Length; i++) {
				Int32 triangle = triangles[i];
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteInt32(triangle, writer);
			}
			ProtoWriter.EndSubItem(token4, writer);
		}
		// The default check also skips -0f, because -0f compares equal to 0.
		Single regionOffsetX = obj.regionOffsetX;
		if (regionOffsetX != default(Single)) {
			ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(regionOffsetX, writer);
		}
		Single regionOffsetY = obj.regionOffsetY;
		if (regionOffsetY != default(Single)) {
			ProtoWriter.WriteFieldHeader(7, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(regionOffsetY, writer);
		}
		Single regionWidth = obj.regionWidth;
		if (regionWidth != default(Single)) {
			ProtoWriter.WriteFieldHeader(8, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(regionWidth, writer);
		}
		Single regionHeight = obj.regionHeight;
		if (regionHeight != default(Single)) {
			ProtoWriter.WriteFieldHeader(9, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(regionHeight, writer);
		}
		Single regionOriginalWidth = obj.regionOriginalWidth;
		if (regionOriginalWidth != default(Single)) {
			ProtoWriter.WriteFieldHeader(10, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(regionOriginalWidth, writer);
		}
		Single regionOriginalHeight = obj.regionOriginalHeight;
		if (regionOriginalHeight != default(Single)) {
			ProtoWriter.WriteFieldHeader(11, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(regionOriginalHeight, writer);
		}
		Single red = obj.r;
		if (red != default(Single)) {
			ProtoWriter.WriteFieldHeader(12, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(red, writer);
		}
		Single green = obj.g;
		if (green != default(Single)) {
			ProtoWriter.WriteFieldHeader(13, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(green, writer);
		}
		Single blue = obj.b;
		if (blue != default(Single)) {
			ProtoWriter.WriteFieldHeader(14, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(blue, writer);
		}
		Single alpha = obj.a;
		if (alpha != default(Single)) {
			ProtoWriter.WriteFieldHeader(15, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(alpha, writer);
		}
		String path = obj.Path;
		if (path != null) {
			ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
			ProtoWriter.WriteString(path, writer);
		}
		// The atlas region is written as a length-delimited nested message by the AtlasRegion
		// overload of Write, with StartSubItem/EndSubItem supplying its length prefix.
		AtlasRegion rendererObject = obj.RendererObject;
		if (rendererObject != null) {
			ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
			SubItemToken token5 = ProtoWriter.StartSubItem(rendererObject, writer);
			Write(rendererObject, writer);
			ProtoWriter.EndSubItem(token5, writer);
		}
		// RegionU, RegionV, RegionU2 and RegionV2 come from properties rather than fields and are
		// written at 18–21.
		Single regionU = obj.RegionU;
		if (regionU != default(Single)) {
			ProtoWriter.WriteFieldHeader(18, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(regionU, writer);
		}
		Single regionV = obj.RegionV;
		if (regionV != default(Single)) {
			ProtoWriter.WriteFieldHeader(19, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(regionV, writer);
		}
		Single regionU2 = obj.RegionU2;
		if (regionU2 != default(Single)) {
			ProtoWriter.WriteFieldHeader(20, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(regionU2, writer);
		}
		Single regionV2 = obj.RegionV2;
		if (regionV2 != default(Single)) {
			ProtoWriter.WriteFieldHeader(21, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(regionV2, writer);
		}
		// The bool is written as a varint only when true. An absent field 22 therefore means false
		// to a fresh reader.
		Boolean regionRotate = obj.RegionRotate;
		if (regionRotate != false) {
			ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(regionRotate, writer);
		}
		// A HullLength of 0 is omitted like the other defaults.
		Int32 hullLength = obj.HullLength;
		if (hullLength != default(Int32)) {
			ProtoWriter.WriteFieldHeader(23, WireType.Variant, writer);
			ProtoWriter.WriteInt32(hullLength, writer);
		}
		// Edges use the same packed-varint layout as triangles, under field 24.
		Int32[] edges = obj.Edges;
		if (edges != null) {
			ProtoWriter.WriteFieldHeader(24, WireType.String, writer);
			SubItemToken token6 = ProtoWriter.StartSubItem(edges, writer);
			ProtoWriter.SetPackedField(24, writer);
			for (int i = 0; i < edges.Length; i++) {
				Int32 edge = edges[i];
				ProtoWriter.WriteFieldHeader(24, WireType.Variant, writer);
				ProtoWriter.WriteInt32(edge, writer);
			}
			ProtoWriter.EndSubItem(token6, writer);
		}
		// Width and Height are read through properties and written last, at 25 and 26, keeping the
		// ascending field order.
		Single width = obj.Width;
		if (width != default(Single)) {
			ProtoWriter.WriteFieldHeader(25, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(width, writer);
		}
		Single height = obj.Height;
		if (height != default(Single)) {
			ProtoWriter.WriteFieldHeader(26, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(height, writer);
		}
	}

}
