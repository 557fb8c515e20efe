// Stand-in for the game's script host API (namespace GTA.Native): the game and its script host
// can't be had here, so the scripts build and run against this. In the game the real one serves.
using System;
using System.Collections.Generic;
using System.Text;
using GTA.Math;

namespace GTA.Native
{
    /// <summary>The native functions that the scripts call.</summary>
    public enum Hash
    {
        GET_HASH_KEY,
        SET_PED_RELATIONSHIP_GROUP_HASH,
        DISABLE_PED_PAIN_AUDIO,
        REQUEST_ANIM_DICT,
        HAS_ANIM_DICT_LOADED,
        CLEAR_AREA,
    }

    public static class Function
    {
        static readonly HashSet<string> requestedAnimDicts = new HashSet<string>();

        public static void Call(Hash hash, params object[] arguments)
        {
            Invoke(hash, arguments);
        }

        public static T Call<T>(Hash hash, params object[] arguments)
        {
            return (T)Invoke(hash, arguments);
        }

        static object Invoke(Hash hash, object[] arguments)
        {
            switch (hash)
            {
                case Hash.GET_HASH_KEY:
                    return HashKey((string)arguments[0]);
                case Hash.SET_PED_RELATIONSHIP_GROUP_HASH:
                    ((Ped)arguments[0]).RelationshipGroup = (int)arguments[1];
                    return null;
                case Hash.REQUEST_ANIM_DICT:
                    requestedAnimDicts.Add((string)arguments[0]);
                    return null;
                case Hash.HAS_ANIM_DICT_LOADED:
                    return requestedAnimDicts.Contains((string)arguments[0]);
                case Hash.CLEAR_AREA:
                    var centre = new Vector3((float)arguments[0], (float)arguments[1], (float)arguments[2]);
                    foreach (Ped ped in World.GetAllPeds())
                        if (ped.IsNoLongerNeeded && ped.Position.DistanceTo(centre) <= (float)arguments[3])
                            ped.Delete();
                    return null;
                default: // DISABLE_PED_PAIN_AUDIO: the stand-in has no audio.
                    return null;
            }
        }

        /// <summary>Jenkins' one-at-a-time hash of the lower-cased name.</summary>
        static int HashKey(string name)
        {
            uint hash = 0;
            foreach (byte b in Encoding.UTF8.GetBytes(name.ToLowerInvariant()))
            {
                hash += b;
                hash += hash << 10;
                hash ^= hash >> 6;
            }
            hash += hash << 3;
            hash ^= hash >> 11;
            hash += hash << 15;
            return unchecked((int)hash);
        }
    }
}
