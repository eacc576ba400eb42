/*
 * Holds a weld action type together with an action object that the factory builds each time the
 * type is set. It makes deep copies by serializing itself to memory and reading the copy back.
 */
using System.IO;
using System;
using System.Runtime.Serialization.Formatters.Binary;
using DaltaNix.Factories;
using DaltaNix.Welding;
using System.ComponentModel;

namespace DaltaNix.Helpers
{
    [Serializable]
    public class ActionCollectionBase : ICloneable
    {
        private WeldActionType actionType;

        [TypeConverter(typeof(EnumDataConverter))]
        public WeldActionType ActionType
        {
            get => actionType;
            set
            {
                actionType = value;
                // Every assignment replaces Action with a new factory instance, even when the type
                // is unchanged, so any edited action settings are discarded.
                Action = (WeldAction)Factory.Construct(actionType);
            }
        }

        [TypeConverter(typeof(ActionTypeConverter))]
        public WeldAction Action { get; set; }

        public ActionCollectionBase()
        {
            ActionType = WeldActionType.NoAction;
        }

        public ActionCollectionBase TypedClone()
        {
            return this.Clone() as ActionCollectionBase;
        }

        public object Clone()
        {
            using (var ms = new MemoryStream())
            {
                var formatter = new BinaryFormatter();
                formatter.Serialize(ms, this);
                // Serialize leaves the stream at its end, so Deserialize would have nothing to
                // read without this rewind.
                ms.Position = 0;
                return (ActionCollectionBase)formatter.Deserialize(ms);
            }
        }

        internal void UpdateActionProperty()
        {
            if (Action == null)
            {
                ActionType = actionType; // reassign causes Action to be reset
            }
        }
    }
}
