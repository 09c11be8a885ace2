/*
 * Holds a note's dates, text and title as plain strings, each null until assigned.
 */
namespace RenmeLia
{
    public class NoteInfoData
    {
        public string OPFNoteCopyCreationDate { get; set; }
        public string OPFNoteCopyModDate { get; set; }
        public string OPFNoteCopyText { get; set; }
        public string OPFNoteCopyTitle { get; set; }
    }
}
