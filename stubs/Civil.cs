// Stand-in for the CAD host's Civil API (Autodesk.Civil.*): only what the plug-in calls. The settings
// are kept per drawing in memory.
using Autodesk.Civil.DatabaseServices;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;

namespace Autodesk.Civil.ApplicationServices
{
    public static class CivilApplication
    {
        /// <summary>The Civil document of the active drawing.</summary>
        public static CivilDocument ActiveDocument
        {
            get { return Application.DocumentManager.MdiActiveDocument.CivilDocument; }
        }
    }

    public class CivilDocument
    {
        public SettingsRoot Settings { get; } = new SettingsRoot();
    }
}

namespace Autodesk.Civil.DatabaseServices
{
    public class SettingsRoot
    {
        public SettingsDrawing DrawingSettings { get; } = new SettingsDrawing();
    }

    public class SettingsDrawing
    {
        public SettingsUnitZone UnitZoneSettings { get; } = new SettingsUnitZone();
    }

    public class SettingsUnitZone
    {
        public string CoordinateSystemCode { get; set; } = string.Empty;
    }
}
