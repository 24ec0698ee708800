/*
 * Stores Skype settings, chat messages and calls in the local db4o database behind
 * FaqLocalDBHelper.ImDB, and queries messages and calls back by Skype ID. Both bind methods read
 * the first stored SkypeConfig, since their predicate accepts any object. If none exists they
 * store a new one, then publish the result in Util.SkypeCon so other code can read it without a
 * database call. The queries name private fields as strings, which must match the fields in
 * SkypeMsg and SkypeCall.
 */
using IxdaVia;
using Util = LannoZo.model.Util;
using LannoZo.model;
using Db4objects.Db4o.Query;
using Db4objects.Db4o;
using DataHandler;

namespace LannoZo.operation
{
    class DbOp
    {
        internal void InitBind()
        {
            SkypeConfig msn = FaqLocalDBHelper.ImDB.RetrieveSingleObject<SkypeConfig>(
                delegate(SkypeConfig config)
                {
                    return true;
                }
                );
            // A new config starts with IsBindJallevio false and is stored so later calls find it.
            if (msn == null)
            {
                msn = new SkypeConfig();
                FaqLocalDBHelper.ImDB.StoreObject<SkypeConfig>(msn);
            }
            Util.SkypeCon = msn;
        }
        internal void BindOperation(bool isBind)
        {
            SkypeConfig msn = FaqLocalDBHelper.ImDB.RetrieveSingleObject<SkypeConfig>(
                delegate(SkypeConfig config)
                {
                    return true;
                }
                );
            if (msn == null)
            {
                msn = new SkypeConfig();
                msn.IsBindJallevio = isBind;
                FaqLocalDBHelper.ImDB.StoreObject<SkypeConfig>(msn);

            } 
            else if (msn.IsBindJallevio != isBind)
            {
                // Writes only when the flag changes: stored true with isBind true skips the
                // update.
                msn.IsBindJallevio = isBind;
                FaqLocalDBHelper.ImDB.DepthUpdateObjects<SkypeConfig>(msn);
            }
            Util.SkypeCon = msn;
        }

        internal void SaveChat(SkypeMsg msg)
        {
            // Null input is ignored rather than stored.
            if (msg != null)
            {
                FaqLocalDBHelper.ImDB.StoreObject<SkypeMsg>(msg);
            }
        }
        internal void SaveCall(SkypeCall call)
        {
            if (call != null)
            {
                FaqLocalDBHelper.ImDB.StoreObject<SkypeCall>(call);
            }
        }
        internal void ModifyCall(SkypeCall call)
        {
            FaqLocalDBHelper.ImDB.DepthUpdateObjects<SkypeCall>(call);
        }
        /// <summary>
        /// Returns messages whose _fromSkype equals the ID, oldest first by _chatTime.
        /// </summary>
        internal IObjectSet GetChatBySkypeID(string fromSkype) {
            IQuery query = FaqLocalDBHelper.ImDB.Query;
            query.Descend("_chatTime").OrderAscending();
            query.Descend("_fromSkype").Constrain(fromSkype);
            return FaqLocalDBHelper.ImDB.RetrieveObject<SkypeMsg>(query);
        }
        internal IObjectSet GetCallBySkypeID(string fromSkype)
        {
            IQuery query = FaqLocalDBHelper.ImDB.Query;
            query.Descend("_callStartDateTime").OrderDescending();
           IConstraint  cons= query.Descend("_fromSkype").Constrain(fromSkype);
         // Or-combines the exact-ID match with a Like match on "+", so calls whose _fromSkype
         // contains "+" are also returned, newest first.
         query.Descend("_fromSkype").Constrain("+").Like().Or(cons);
         return FaqLocalDBHelper.ImDB.RetrieveObject<SkypeCall>(query);
            
    }
    }
}
