/*
 * Splits a set of data items to write into user-name items, password items and all other items,
 * and decodes the user name and password from the integer values found. Initialize must run first:
 * it builds the three empty sets from the source and turns off dependency handling on all four,
 * while the constructor leaves them null, so the Has properties would throw before it.
 * ExtractUserNameAndPassword then walks the source once and routes each item by its id.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;



namespace Taldetec.Plugins.Device.Write
{
    public class SetsForWriting
    {
        /// <summary>
        /// Source set given to Initialize; its items are only read and distributed into the three
        /// target sets.
        /// </summary>
        private DataItemsSet _itemsWrite;

        public DataItemsSet ItemsToWrite { get; private set; }
        public DataItemsSet ItemsWriteUser { get; private set; }
        public DataItemsSet ItemsWritePwd { get; private set; }

        public string CurrentUserName { get; private set; }
        public string CurrentUserPassword { get; private set; }

        public bool HasItemsToWrite
        {
            get { return ItemsToWrite.Count > 0; }
        }

        public bool HasUserNameToWrite
        {
            get { return ItemsWriteUser.Count > 0; }
        }

        public bool HasPasswordToWrite
        {
            get { return ItemsWritePwd.Count > 0; }
        }


        public SetsForWriting()
        {
            CurrentUserName = string.Empty;
            _itemsWrite = null;
            ItemsToWrite = null;
            ItemsWriteUser = null;
            ItemsWritePwd = null;
        }


        public void Initialize(DataItemsSet writeData_, string username_)
        {
            CurrentUserName = username_;
            _itemsWrite = writeData_;
            ItemsToWrite = _itemsWrite.CreateCompatibleSet(true);
            ItemsWriteUser = _itemsWrite.CreateCompatibleSet(true);
            ItemsWritePwd = _itemsWrite.CreateCompatibleSet(true);

            _itemsWrite.IgnoreDependencies = true;
            ItemsToWrite.IgnoreDependencies = true;
            ItemsWriteUser.IgnoreDependencies = true;
            ItemsWritePwd.IgnoreDependencies = true;
        }

        public void ExtractUserNameAndPassword(EDataItem eUserId_, EDataItem ePasswordId_)
        {
            foreach (DataItem item in _itemsWrite)
            {
                EDataItem itemId = item.Id;
                if (itemId == eUserId_)
                {
                    ItemsWriteUser.Add(item);

                    var itemInteger = item as DataItemInteger;
                    // A user-name item that is not a DataItemInteger is still added to the user
                    // set, but its name is decoded from 0.
                    int nameEncoded = 0;
                    if (itemInteger != null)
                    {
                        nameEncoded = itemInteger.ItemValue;
                    }

                    // When several items carry the user id, the name decoded from the last one is
                    // kept.
                    CurrentUserName = Convertor.DecodeUser((ushort) nameEncoded);
                }
                else if (itemId == ePasswordId_)
                {
                    ItemsWritePwd.Add(item);
                    var itemInteger = item as DataItemInteger;
                    int passwordEncoded = 0;
                    if (itemInteger != null)
                    {
                        passwordEncoded = itemInteger.ItemValue;
                    }

                    CurrentUserPassword = Convertor.DecodeUser((ushort) passwordEncoded);
                }
                else
                {
                    ItemsToWrite.Add(item);
                }
            }
        }
    }
}
