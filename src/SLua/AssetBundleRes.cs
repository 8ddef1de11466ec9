/*
 * Keeps three caches keyed by name, one for textures, one for audio clips and one for raw byte
 * arrays. Callers fill them with the Add methods and read them back with the Get methods. Adding
 * under a name that is already present replaces the stored entry, and looking up an unknown name
 * returns null instead of throwing. ClearAll empties all three caches, asking Unity to unload each
 * cached texture and audio clip first.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SLua
{
    /// <summary>
    /// 已下载的Assetbundle里面的资源
    /// </summary>
    public class AssetBundleRes
    {
        //已加载的资源图片
        private Dictionary<string, Texture> list_texture = new Dictionary<string, Texture>();

        //已加载的所有音频
        private Dictionary<string, AudioClip> list_audio = new Dictionary<string, AudioClip>();

        //已加载的所有二进制
        private Dictionary<string, byte[]> list_bytes = new Dictionary<string, byte[]>();

        /// <summary>
        /// 包名
        /// </summary>
        public AssetBundleRes(string _ass_name)
        {
        }

        /// <summary>
        /// 清除所有
        /// </summary>
        public void ClearAll()
        {
            // Each texture is unloaded while the dictionary still holds it, and Clear then drops
            // the references.
            foreach (var pair in list_texture)
            {
                Resources.UnloadAsset(pair.Value);
            }
            list_texture.Clear();

            foreach (var pair in list_audio)
            {
                Resources.UnloadAsset(pair.Value);
            }
            list_audio.Clear();

            // Byte arrays are not Unity assets, so they are only removed from the cache and are
            // not unloaded.
            list_bytes.Clear();
        }

        public Texture GetTexture(string _name)
        {
            // A missing name yields null, so callers must check the result before using it.
            if (list_texture.ContainsKey(_name))
            {
                return list_texture[_name];
            }
            return null;
        }

        public void AddTexture(string _name, Texture _obj)
        {
            // Writing through the indexer replaces the earlier object when the name is a
            // duplicate, because Add alone would throw on an existing key.
            if (list_texture.ContainsKey(_name))
            {
                list_texture[_name] = _obj;
            }
            else
            {
                list_texture.Add(_name, _obj);
            }
        }


        public AudioClip GetAudioClip(string _name)
        {
            if (list_audio.ContainsKey(_name))
            {
                return list_audio[_name];
            }
            return null;
        }

        public void AddAudioClip(string _name, AudioClip _obj)
        {
            if (list_audio.ContainsKey(_name))
            {
                list_audio[_name] = _obj;
            }
            else
            {
                list_audio.Add(_name, _obj);
            }
        }


        public byte[] GetBytes(string _name)
        {
            if (list_bytes.ContainsKey(_name))
            {
                return list_bytes[_name];
            }
            return null;
        }

        public void AddBytes(string _name, byte[] _obj)
        {
            if (list_bytes.ContainsKey(_name))
            {
                list_bytes[_name] = _obj;
            }
            else
            {
                list_bytes.Add(_name, _obj);
            }
        }
    }
}
