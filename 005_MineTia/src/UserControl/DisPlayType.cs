/*
 * Selects which list XDataControl.DisPlayWindow shows, from data lists to phrases.
 */
namespace MineTia.UserControl
{
    public enum DisPlayType
    {
        Ds_XDataList =0,
        Ds_XDataFeedbackList=1,
        Ds_SatisfactionList=2 , 
        Ds_OftenPhrase=3,
        Ds_OftenNetWorkStation = 4
    }  

  
}
