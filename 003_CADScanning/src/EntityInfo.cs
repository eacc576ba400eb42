/*
 * Holds one entity's Guid, which the constructor assigns and the public EntityId setter can
 * replace later.
 */
using System;

namespace CADScanning
{
    public class EntityInfo
    {
        public Guid EntityId
        {
            get;
            set;
        }

        public EntityInfo(Guid guid)
        {
            EntityId = guid;
        }
    }
}
