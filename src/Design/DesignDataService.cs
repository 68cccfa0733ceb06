/*
 * Design-time data source that synchronously passes a fixed welcome item, with a null error, to
 * the callback.
 */
using System;
using TestVoiceCommand.Model;

namespace TestVoiceCommand.Design
{
    public class DesignDataService : IDataService
    {
        public void GetData(Action<DataItem, Exception> callback)
        {
            var item = new DataItem("Welcome to Speech Binding Demo.");
            callback(item, null);
        }
    }
}
