// Stand-in for the message store that CtrlFConstantes reads by offset. The real store hides its
// texts and is not part of these sources; by the owner's rule none of them is decoded or written
// here. GetValue returns a placeholder made from the offset only, so that each C_MSG_* text stays
// distinct and a load error still names the check that failed.
namespace Quatevia.ControlFiness
{
    /// <summary>
    /// Magasin des messages, lu par décalage
    /// </summary>
    public sealed class MessageResources
    {
        /// <summary>
        /// Instance unique du magasin
        /// </summary>
        public static MessageResources Instance { get; } = new MessageResources();

        /// <summary>
        /// Renvoie le message rangé au décalage donné
        /// </summary>
        public object GetValue(int offset)
        {
            return "[message " + offset + "]";
        }
    }
}
