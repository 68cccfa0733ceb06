/*
 * Runtime data source that synchronously passes a fixed welcome item and a null error to the
 * callback.
 */
using System;

namespace TestVoiceCommand.Model
{
    public class DataService : IDataService
    {
        public void GetData(Action<DataItem, Exception> callback)
        {
            var item = new DataItem("Welcome to Speech Binding Demo.");
            callback(item, null);
        }
    }
}
