// Stand-in for the DialogResult of the CustomWPFColorPicker library, which no registry here serves.
namespace CustomWPFColorPicker
{
    public enum DialogResult
    {
        Ok,
        Cancel
    }
}
