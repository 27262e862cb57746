/*
 * Maps value names to memory descriptions, matching names without regard to case. Subclasses fill
 * the table in AddMemoryAllocation by calling Add, then adjust data field ids and types in
 * UpdateMemoryType by calling Update. Init clears the table and runs those two steps in that
 * order. Get returns null for an unknown name.
 */
using System;
using System.Collections.Generic;
using Taldetec.Api.Data;
using Taldetec.Api.Mbus;
using Taldetec.Api.Extensions;
using Taldetec.Plugins.Device.Data;
using System.Data;

namespace Taldetec.Plugins.Device.Memory
{
    public abstract class MemoryAllocation
    {
        Dictionary<String, MemoryAllocatorDescription> _memMapping = new Dictionary<String, MemoryAllocatorDescription>(StringComparer.OrdinalIgnoreCase);

        protected abstract void AddMemoryAllocation();
        protected abstract void UpdateMemoryType();
        public abstract ReadDescriptionCollection ReadDescription { get; }

        private void Clear()
        {
            _memMapping.Clear();
        }

        public void Init()
        {
            Clear();

            // AddMemoryAllocation must run first: Update only changes names that are already in
            // the table and silently skips any others.
            AddMemoryAllocation();
            UpdateMemoryType();
        }

        /// <summary>
        /// Gets the memory allocation for the key that was submitted
        /// </summary>
        /// <param name="varName_"></param>
        /// <returns></returns>
        public MemoryAllocatorDescription Get(string varName_)
        {
            MemoryAllocatorDescription desc = null;
            // A null name is treated as the empty string, so a description added without a Name is
            // found with either null or "".
            varName_ = varName_ ?? string.Empty;
            if (_memMapping.ContainsKey(varName_))
            {
                desc = _memMapping[varName_];
            }
            return desc;
        }

        public bool Exists(string varName_)
        {
            // varName_ must not be null, because Dictionary.ContainsKey throws
            // ArgumentNullException for a null key.
            bool exists = _memMapping.ContainsKey(varName_);
            return exists;
        }

        protected void Add(MemoryAllocatorDescription memDescr_)
        {
            if (memDescr_ == null) { return; }
            string valName = string.Empty;
            // A description with a null or empty Name is stored under the empty key, so a second
            // nameless description throws DuplicateNameException.
            if (!string.IsNullOrEmpty(memDescr_.Name))
            {
                valName = memDescr_.Name;
            }
            if (!Exists(valName))
            {
                _memMapping.Add(valName, memDescr_);
            }
            else
            {
                throw new DuplicateNameException(valName);
            }
        }

        protected void Update(string name_, int dataFieldId_, EDataFieldType dataFieldType_)
        {
            if (name_ == null) { name_ = string.Empty; }
            if (_memMapping.ContainsKey(name_))
            {
                // The stored description is changed in place, so every holder of that reference
                // sees the new type and id.
                MemoryAllocatorDescription desc = _memMapping[name_];
                desc.DataFieldType = dataFieldType_;
                desc.DataFieldId = dataFieldId_;
            }
        }

        public int Count
        {
            get { return _memMapping.Count; }
        }
    }
}
