/*
 * Reads queued recipes from an XML file deserialized as one collection and does not support
 * inserting.
 */
using System.Collections.Generic;
using System.IO;
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace AlroNor.DAL
{
    public class QueueRepositoryXml : IQueueRepository
    {
        public IEnumerable<WaitDispRecipe> FetchAll()
        {
            ObservableCollection<WaitDispRecipe> queueRcps = new ObservableCollection<WaitDispRecipe>();
            // The file opens only when enumeration starts, and a missing file throws at the first
            // MoveNext. FileShare.ReadWrite lets other processes keep the file open for writing.
            using (FileStream reader = new FileStream(@"C:\MelroRia\Profile\Queue.xml", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ObservableCollection<WaitDispRecipe>));
                queueRcps = (ObservableCollection<WaitDispRecipe>)serializer.Deserialize(reader);
            }
            foreach (var rcp in queueRcps)
            {
                yield return rcp;
            }
        }

        public void InsertQueue()
        {
            // Callers holding an IQueueRepository that may be this class must not call
            // InsertQueue.
            throw new System.NotSupportedException();
        }
    }
}
