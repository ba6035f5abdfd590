/*
 * Lists the content kinds a selection can name, plus none.
 */
namespace Just_Pinup
{
    public enum SelectContent
    {
        /// <summary>
        /// Being zero, None is the default for unset values.
        /// </summary>
        None,
        TextFolder,
        PictureFolder,
        WebClipMemo,
    }
}
