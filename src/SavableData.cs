/*
 * Holds one object's saved state as string-keyed values, where a value may itself be a nested
 * SavableData, so data can form a tree. Values go in through AddData and come out through the
 * GetValue overloads, and HasKey guards every read so a null children dictionary behaves as empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Utility.Savable
{
    // 오브젝트 하나하나를 저장하기 위한 저장클래스
    /// <summary>
    /// 오브젝트 하나하나를 저장하기 위한 저장클래스
    /// </summary>
    [Serializable]
    public class SavableData
    {
        [SerializeField]
        private Dictionary<string, object> _children;
        public Dictionary<string, object> Children
        {
            get => _children;
            protected set => _children = value;
        }

        /// <summary>
        /// Copies the keys into a new array, so callers may remove entries while looping over it;
        /// with no children the array is empty.
        /// </summary>
        public string[] GetChildrenKeys()
        {
            List<string> keyList = new List<string>();

            if (_children != null)
            {
                foreach (var key in _children.Keys)
                {
                    keyList.Add(key);
                }
            }
            return keyList.ToArray();
        }

        public static SavableData Create()
        {
            return new SavableData();
        }

        public SavableData()
        {
            _children = new Dictionary<string, object>();
        }

        // 데이터 추가
        public void AddData(string key, object value)
        {
            // The protected setter can leave the dictionary null, so it is recreated here before
            // writing.
            if (_children == null)
            {
                _children = new Dictionary<string, object>();
            }
            // An existing key is overwritten, not rejected.
            if (!HasKey(key))
            {
                _children.Add(key, value);
            }
            else
            {
                _children[key] = value;
            }
        }

        public T GetValue<T>(string key, T defaultValue = default)
        {
            if (HasKey(key) && _children[key] != null)
            {
                // The cast is exact: an int stored here and read as long throws
                // InvalidCastException.
                return (T)_children[key];
            }
            else
            {
                return defaultValue;
            }
        }

        public SavableData GetValue(string key)
        {
            if (HasKey(key) && _children[key] != null)
            {
                return (SavableData)_children[key];
            }
            else
            {
                // The empty fallback is not stored, so changes to it are lost unless it is passed
                // back through AddData.
                return Create();
            }
        }

        public bool HasKey(string key)
        {
            return _children != null && _children.ContainsKey(key);
        }

        public void Remove(string key)
        {
            _children?.Remove(key);
        }

        public override string ToString()
        {
            return GetType().Name;
        }
    }
}
