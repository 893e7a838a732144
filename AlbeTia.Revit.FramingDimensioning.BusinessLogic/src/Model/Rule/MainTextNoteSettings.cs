/*
 * Bundles a text-note formula with general text-note settings; setting Formula calls
 * SynchronizeSelectedWithAvailabale on the new formula.
 */
using AlbeTia.WorkshopDrawings.TextNote;
using AlbeTia.WorkshopDrawings.TextNote.TextNoteFormula;

namespace AlbeTia.Revit.FramingDimensioning.BusinessLogic.Model.Rule
{
    public class MainTextNoteSettings
    {
        private TextNoteFormula _formula;
        public TextNoteFormula Formula
        {
            get => _formula;
            set
            {
                _formula = value;
                // A null formula is stored without the call.
                _formula?.SynchronizeSelectedWithAvailabale();
            }
        }

        public TextNoteGeneralSettings TextNoteSettings { get; set; }
    }
}
