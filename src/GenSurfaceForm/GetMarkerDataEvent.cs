/*
 * Declares callback delegate types that take surface, marker-item or kriging parameters and return
 * a grid parameter, workspace range, property info, success flag or nothing.
 */
using System;
using TGS.GeoBaseData;
using TGS.ModuleInterface.PropertyManager;
using TGS.ModuleInterface.PropertyManager.Property;
using GeostatisticalServices.Service;

namespace GenSurfaceForm
{
   public delegate PropertyInfo getPropertyInfo();
   public delegate GridParameter updateSurfaceProp(SurfaceProperty prop);
   public delegate WorkspaceRange updateLayerProp(MarkItemProperty prop);

   public delegate Boolean updateLayerData(GenSurfAlgoParam.KrigingAlgoPara krigingPara);

   /// <summary>
   /// This has the same signature as updateLayerProp but is a distinct delegate type, so an
   /// instance of one does not convert implicitly to the other.
   /// </summary>
   public delegate WorkspaceRange GetMarkerDataEvent(MarkItemProperty prop);
   public delegate WorkspaceRange GetSurfaceDataEvent(SurfaceProperty prop);

   public delegate void updateSurfaceData(SurfaceProperty prop);

   public delegate Boolean UpdateModelAdjust(GenSurfAlgoParam.KrigingAdjustModelPara krigingPara);
}
