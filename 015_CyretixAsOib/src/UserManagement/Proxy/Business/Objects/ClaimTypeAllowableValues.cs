/*
 * Mirrors the AllowableValues list of one claim type's data record as an observable collection of
 * AllowableValue objects. The constructor wraps the existing records with _initializing set, so
 * they are not appended twice. The flag is readonly, so it is false for the rest of the object's
 * life and every later insert also appends the value's record. Removal deletes the first record
 * with the same Id.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Cyretix.As.Oib.Common.Proxy.Logging;
using DcAllowableValue = Cyretix.As.Oib.UserManagement.Proxy.References.AllowableValue;

namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
    public class ClaimTypeAllowableValues : ObservableCollection<AllowableValue>
    {

        /// <summary>
        /// Readonly, so it can only be true during the constructor's loading loop.
        /// </summary>
        private readonly bool _initializing;
        private readonly References.ClaimType _claimType;

        internal ClaimTypeAllowableValues(ClaimType claimType)
        {
            try
            {
                _claimType = claimType.DataContract;
                // A null list becomes an empty one, so later inserts have a list to write to.
                if (_claimType.AllowableValues == null)
                {
                    _claimType.AllowableValues = new References.AllowableValues();
                }
                else
                {
                    _initializing = true;

                    foreach (DcAllowableValue dcAllowableValue in _claimType.AllowableValues)
                    {
                        var allowableValue = new AllowableValue(dcAllowableValue);

                        Add(allowableValue);
                    }

                    _initializing = false;
                }

            }
            catch (Exception ex)
            {
                Logger.DoLog("ClaimTypeAllowableValues(ClaimType claimType).Constructor got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("ClaimTypeAllowableValues(ClaimType claimType).Constructor finished.");
            }

            
        }

        protected override void InsertItem(int index, AllowableValue item)
        {
            if (!_initializing)
            {
                _claimType.AllowableValues.Add(item.DataContract);
            }

            base.InsertItem(index, item);
        }


        protected override void RemoveItem(int index)
        {
            var av = this[index];
            // If no record has this Id, only this collection changes.
            var dcAv = _claimType.AllowableValues.FirstOrDefault(c => c.Id == av.Id);

            if (dcAv != null)
            {
                _claimType.AllowableValues.Remove(dcAv);
            }

            base.RemoveItem(index);
        }




    }
}
