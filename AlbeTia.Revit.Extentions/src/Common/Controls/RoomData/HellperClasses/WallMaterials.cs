/*
 * Finds a material name from the layers of a wall type's compound structure, walking them in
 * GetLayers order and keeping only layers whose lookup yields a Material. The interior method
 * keeps the last such layer and the exterior method keeps the first. Both return "" when none is
 * found, and otherwise write the material's id through the ref argument.
 */
using System.Collections;
using System.Collections.Generic;

using Autodesk.Revit.DB;

using AlbeTia.ElementUtils;
using AlbeTia.Utilities.Extensions;

namespace AlbeTia.Revit.Extentions.Common.Controls.RoomData.HellperClasses {
    class WallMaterials {
        /// <summary>
        /// The loop never stops early, so each Material found overwrites the one before; for layers
        /// resolving to A, nothing, then B, the result is B.
        /// </summary>
        public static string GetWallInteriorMaterial (ref Wall oWall, ref long id) {
            Material oMaterial = null;

            if (oWall.WallType != null) {
                CompoundStructure cs = oWall.WallType.GetCompoundStructure();
                if (cs != null) {
                    IList<CompoundStructureLayer> lyrs = cs.GetLayers();
                    if (lyrs != null) {
                        IEnumerator iEnum = lyrs.GetEnumerator();
                        while (iEnum.MoveNext()) {
                            CompoundStructureLayer lyr = iEnum.Current as CompoundStructureLayer;
                            // A layer whose material lookup gives no element, or an element that
                            // is not a Material, is skipped by the type test below.
                            Element oElement = oWall.Document.GetElement(lyr.MaterialId.IntOrLong());
                            if (oElement is Material) {
                                oMaterial = oElement as Material;
                            }
                        }                                              
                    }
                }
            }
            // When nothing matched, id keeps whatever value the caller passed in, so callers
            // should test the returned string rather than id.
            if (oMaterial == null) {
                return "";
            } else {
                id = oMaterial.Id.IntOrLong();
                return oMaterial.Name;
            }            
        }
        public static string GetWallExteriorMaterial(ref Wall oWall, ref long id) {
            Material oMaterial = null;

            if (oWall.WallType != null) {
                CompoundStructure cs = oWall.WallType.GetCompoundStructure();
                if (cs != null) {
                    IList<CompoundStructureLayer> lyrs = cs.GetLayers();
                    if (lyrs != null) {
                        IEnumerator iEnum = lyrs.GetEnumerator();
                        while (iEnum.MoveNext()) {
                            CompoundStructureLayer lyr = iEnum.Current as CompoundStructureLayer;
                            Element oElement = oWall.Document.GetElement(lyr.MaterialId.IntOrLong());
                            if (oElement is Material) {
                                oMaterial = oElement as Material;
                                // The break keeps the first match, so layers resolving to A,
                                // nothing, then B give A.
                                break;
                            }
                        }
                    }
                }
            }
            if (oMaterial == null) {
                return "";
            } else {
                id = oMaterial.Id.IntOrLong();
                return oMaterial.Name;
            }
        }
    }
}
