/*
 * Carries a single CourseName entity in the settable property Crs.
 */
using FillBlank.Model;

namespace FillBlank.MessageInfrastructure
{
    public class CourseNameMessageCommunicator
    {
        public CourseName Crs { get; set; }
    }
}
