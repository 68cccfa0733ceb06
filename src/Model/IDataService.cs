/*
 * Data source contract that delivers a DataItem and an Exception through a single callback.
 */
using System;

namespace TestVoiceCommand.Model
{
    public interface IDataService
    {
        void GetData(Action<DataItem, Exception> callback);
    }
}
