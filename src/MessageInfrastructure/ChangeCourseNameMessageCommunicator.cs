/*
 * Carries one settable boolean, ChangeCourseName, as a plain data object.
 */
namespace FillBlank.MessageInfrastructure
{
    public class ChangeCourseNameMessageCommunicator
    {
        public bool ChangeCourseName { get; set; }
    }
}
