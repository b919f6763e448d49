/*
 * Carries one settable boolean, ChangeGradeName, as a plain data object.
 */
namespace FillBlank.MessageInfrastructure
{
    public class ChangeGradeNameMessageCommunicator
    {
        public bool ChangeGradeName { get; set; }
    }
}
