namespace Kakera
{
    /// <summary>
    /// A platform's image picker; the result comes back to Unimgpicker by message.
    /// </summary>
    internal interface IPicker
    {
        void Show(string title, string outputFileName, int maxSize);
    }
}
