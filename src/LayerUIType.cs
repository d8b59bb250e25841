/*
 * Lists three layer roles: input, hidden and output.
 */
namespace NL
{
    internal enum LayerUIType
    { 
        Input,
        Hidden,
        Output,
    }
}
