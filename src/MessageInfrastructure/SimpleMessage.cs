/*
 * Message object carrying a MessageType and a text. The parameterless constructor chains to
 * SwitchToMain, and the one-argument constructor supplies string.Empty as the text, so Message is
 * null only when null is passed explicitly.
 */
namespace FillBlank.MessageInfrastructure
{
    internal class SimpleMessage
    {
        public enum MessageType
        {
            SwitchToMain,
            SettingsChanged,
        }

        public SimpleMessage( )
            : this( MessageType.SwitchToMain)
        {
        }

        public SimpleMessage( MessageType type )
            : this( type, string.Empty )
        {
        }

        public SimpleMessage( MessageType type, string message )
        {
            Type = type;
            Message = message;
        }

        public MessageType Type { get; set; }
        public string Message { get; set; }
    }
}
