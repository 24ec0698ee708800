/*
 * Identifies the panels the main form can switch to with ShowCom, such as Datacontrol or
 * HistoryRecordInfo, with -1 for unknown.
 */
namespace MineTia.Operation
{
    public enum ComType
    {
        UnKnow=-1,
        DisplayInstant = 0,
        EmailInfo =1,
        Emails=2,
        HistoryRecordInfo =3,
        LeaveWords=4,
        Linkmen=5,
        MessageInfo=6,
        MessageMain =7,
         MessageOften =8,
         Schedule =9,
         TaskList =10,
         Fax =11,
         LeveWordDetailparti =12,
         Datacontrol =13,
         APP = 14,
    }
}
