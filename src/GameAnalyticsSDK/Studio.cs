/*
 * Holds one studio's name and id with parallel lists of game names, tokens and game ids, and
 * builds name arrays for selection lists. Both static helpers put "-" at index 0, so entry i+1 of
 * the result is item i of the source list.
 */
namespace GameAnalyticsSDK
{
    using System.Collections.Generic;
    using UnityEngine;

    public class Studio
    {
        public Studio(string name, string id, List<string> games, List<string> tokens, List<int> ids)
        {
            this.Name = name;
            this.ID = id;
            this.Games = games;
            this.Tokens = tokens;
            this.GameIDs = ids;
        }


        public string Name { get; private set; }

        public string ID { get; private set; }

        public List<string> Games { get; private set; }

        public List<string> Tokens { get; private set; }

        public List<int> GameIDs { get; private set; }

        public static string[] GetStudioNames(List<Studio> studios)
        {
            if (studios == null)
            {
                return new string[] { "-" };
            }
            string[] v = new string[studios.Count + 1];

            v[0] = "-";
            string space = string.Empty;
            for (int i = 0; i < studios.Count; i++)
            {
                v[i + 1] = studios[i].Name + space;
                // Each name gets one more trailing space than the one before, so equal names stay
                // distinct strings; for example, two studios both named "A" give "-", "A", "A ".
                space += " ";
            }

            return v;
        }

        public static string[] GetGameNames(int index, List<Studio> studios)
        {
            // index must be a valid position in studios; a null list or null Games yields only
            // "-".
            if (studios == null || studios[index].Games == null)
            {
                return new string[] { "-" };
            }
            string[] v = new string[studios[index].Games.Count + 1];
            v[0] = "-";

            string space = string.Empty;
            for (int i = 0; i < studios[index].Games.Count; i++)
            {
                v[i + 1] = studios[index].Games[i] + space;
                space += " ";
            }

            return v;
        }
    }
}
