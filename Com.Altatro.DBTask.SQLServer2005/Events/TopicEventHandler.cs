/*
 * Callback signature receiving the raising TopicDBTaskImpl and its arguments.
 */
using Com.Altatro.Model.Msg;

namespace Com.Altatro.DBTask.SQLServer2005.Events
{
    public delegate void TopicEventHandler(TopicDBTaskImpl dbTask, TopicEventArgs eventArgs);
}
