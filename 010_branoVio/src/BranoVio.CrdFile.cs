/*
 * Saves a coordinate-system tree to a binary file and loads it back. WriteCRDFile writes a magic
 * text, the format number, the tree's scalar values, each native record through
 * Module1.WriteRecord, then four mode enums as ints. ReadCRDFile reads the same values in the same
 * order, so any change to one method's order, or to a record size, must be made in the other too.
 * Both return false on I/O or access errors.
 */
using System;
using System.IO;
using System.Text;

namespace branoVio
{
	/// <summary>
	/// Coordinate-system files (.crd) in the project's own binary format: the magic text
	/// "BRANOVIO-CRD", a format number, then the tree's values in a fixed order, each native record
	/// as its bytes followed by the text of its string slots (UTF-8, length-prefixed).
	/// </summary>
	public partial class BranoVio
	{
		/// <summary>
		/// Written as raw bytes with no length prefix, so the reader reads exactly CrdMagic.Length
		/// (12) bytes back.
		/// </summary>
		private static readonly byte[] CrdMagic = Encoding.ASCII.GetBytes("BRANOVIO-CRD");

		/// <summary>
		/// Any other number in the file makes ReadCRDFile return false.
		/// </summary>
		private const int CrdFormat = 1;

		public static unsafe bool WriteCRDFile(string path, ref CRSTreeBRANOVIO tree)
		{
			try
			{
				// File.Create truncates an existing file, so a failed write can leave it shorter
				// than before.
				using (BinaryWriter w = new BinaryWriter(File.Create(path), Encoding.UTF8))
				{
					w.Write(CrdMagic);
					w.Write(CrdFormat);
					// A null name is stored as "", so after a read it comes back as "" rather than
					// null.
					w.Write(tree.appName ?? "");
					w.Write(tree.version);
					w.Write(tree.epsgcode);
					CRSDefBRANOVIO def = tree.cRSDefZALNOLOR;
					w.Write(def.name ?? "");
					w.Write(def.crstype);
					w.Write(def.usePlanAdjust);
					w.Write(def.isNorthPositive);
					w.Write(def.isEastPositive);
					w.Write(def.isAziNorth);
					// Writes the record's bytes with its string slots zeroed, then each slot's
					// text. Size and slot list must match the ReadRecord call for the same record.
					Module1.WriteRecord(w, def.projZALNOLOR.m_pProjZALNOLOR, 184, Module1.NoSlots);
					Module1.WriteRecord(w, def.pointAdjZALNOLOR.m_pPointAdjZALNOLOR, 32, Module1.NoSlots);
					Module1.WriteRecord(w, def.horiAdjZALNOLOR.m_pHoriAdjZALNOLOR, 56, Module1.NoSlots);
					Module1.WriteRecord(w, def.vertlAdjZALNOLOR.m_pVertlAdjZALNOLOR, 112, Module1.NoSlots);
					DatumBRANOVIO datum = tree.datumZALNOLOR;
					w.Write(datum.name ?? "");
					Module1.WriteRecord(w, datum.srcEllipsoidZALNOLOR.m_pEllipsoidZALNOLOR, 56, Module1.EllipsoidSlots);
					Module1.WriteRecord(w, datum.dstEllipsoidZALNOLOR.m_pEllipsoidZALNOLOR, 56, Module1.EllipsoidSlots);
					Module1.WriteRecord(w, datum.datumTransZALNOLOR.m_pDatumTransZALNOLOR, 152, Module1.NoSlots);
					Module1.WriteRecord(w, tree.geoidZALNOLOR.m_pGeoidZALNOLOR, 152, Module1.GeoidSlots);
					Module1.WriteRecord(w, tree.planeGridZALNOLOR.m_planeGridZALNOLOR, 232, Module1.PlaneGridSlots);
					Module1.WriteRecord(w, tree.transGridZALNOLOR.m_pTransGridZALNOLOR, 92, Module1.TransGridSlots);
					// Enums are stored as their int values.
					w.Write((int)tree.horizonTransOperator);
					w.Write((int)tree.verticalTransOperator);
					w.Write((int)tree.noDatumTransformMode);
					w.Write((int)tree.horizonAdjustMode);
				}
				return true;
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
			{
				return false;
			}
		}

		/// <summary>
		/// Reads a file written by WriteCRDFile into the tree (a new tree when it is null). Returns
		/// false when the file is missing or not in this format.
		/// </summary>
		public static unsafe bool ReadCRDFile(string path, ref CRSTreeBRANOVIO tree)
		{
			try
			{
				using (BinaryReader r = new BinaryReader(File.OpenRead(path), Encoding.UTF8))
				{
					// On a file shorter than the magic, ReadBytes returns fewer bytes and the
					// comparison fails, so the result is false.
					byte[] magic = r.ReadBytes(CrdMagic.Length);
					if (Encoding.ASCII.GetString(magic) != "BRANOVIO-CRD" || r.ReadInt32() != CrdFormat)
					{
						return false;
					}
					// Without a tree, a new one is created for the values.
					if (tree == null)
					{
						tree = new CRSTreeBRANOVIO();
					}
					tree.appName = r.ReadString();
					tree.version = r.ReadInt32();
					tree.epsgcode = r.ReadInt32();
					CRSDefBRANOVIO def = tree.cRSDefZALNOLOR;
					def.name = r.ReadString();
					def.crstype = r.ReadInt32();
					def.usePlanAdjust = r.ReadInt32();
					def.isNorthPositive = r.ReadBoolean();
					def.isEastPositive = r.ReadBoolean();
					def.isAziNorth = r.ReadBoolean();
					// ReadRecord overwrites the record bytes but keeps the record's live string
					// slots. A short record throws EndOfStreamException, an IOException, which
					// ends in false.
					Module1.ReadRecord(r, def.projZALNOLOR.m_pProjZALNOLOR, 184, Module1.NoSlots);
					Module1.ReadRecord(r, def.pointAdjZALNOLOR.m_pPointAdjZALNOLOR, 32, Module1.NoSlots);
					Module1.ReadRecord(r, def.horiAdjZALNOLOR.m_pHoriAdjZALNOLOR, 56, Module1.NoSlots);
					Module1.ReadRecord(r, def.vertlAdjZALNOLOR.m_pVertlAdjZALNOLOR, 112, Module1.NoSlots);
					DatumBRANOVIO datum = tree.datumZALNOLOR;
					datum.name = r.ReadString();
					Module1.ReadRecord(r, datum.srcEllipsoidZALNOLOR.m_pEllipsoidZALNOLOR, 56, Module1.EllipsoidSlots);
					Module1.ReadRecord(r, datum.dstEllipsoidZALNOLOR.m_pEllipsoidZALNOLOR, 56, Module1.EllipsoidSlots);
					Module1.ReadRecord(r, datum.datumTransZALNOLOR.m_pDatumTransZALNOLOR, 152, Module1.NoSlots);
					Module1.ReadRecord(r, tree.geoidZALNOLOR.m_pGeoidZALNOLOR, 152, Module1.GeoidSlots);
					Module1.ReadRecord(r, tree.planeGridZALNOLOR.m_planeGridZALNOLOR, 232, Module1.PlaneGridSlots);
					Module1.ReadRecord(r, tree.transGridZALNOLOR.m_pTransGridZALNOLOR, 92, Module1.TransGridSlots);
					// The cast does no range check, so an int outside the named members is stored
					// as it is.
					tree.horizonTransOperator = (HorizonTransOperatorCLR)r.ReadInt32();
					tree.verticalTransOperator = (VerticalTransOperatorCLR)r.ReadInt32();
					tree.noDatumTransformMode = (NoDatumTransformModeCLR)r.ReadInt32();
					tree.horizonAdjustMode = (HorizonAdjustModeCLR)r.ReadInt32();
				}
				return true;
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
			{
				// Values read before the failure stay in the tree.
				return false;
			}
		}
	}
}
