/*
 * Holds a task's dates, name, notes and priority as plain strings, each null until assigned.
 */
namespace RenmeLia
{
    public class TaskInfoData
    {
        public string OPFTaskCopyReminderTime { get; set; }
        public string OPFTaskCopyCompletedDateTime { get; set; }
        public string OPFTaskCopyModDate { get; set; }
        public string OPFTaskCopyName { get; set; }
        public string OPFTaskCopyNote { get; set; }
        public string OPFTaskCopyNotePlain { get; set; }
        /// <summary>
        /// Priority is a string, so no numeric range is enforced here.
        /// </summary>
        public string OPFTaskGetPriority { get; set; }
        public string OPFTaskCopyDueDateTime { get; set; }

    }
}
