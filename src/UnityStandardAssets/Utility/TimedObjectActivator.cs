/*
 * Runs a list of timed actions set in the inspector. In Awake, each entry gets its own wait; after
 * delay seconds it activates, deactivates or destroys its target, or reloads the current scene.
 * The entries run independently, so their order follows only their delays.
 */
using System.Collections;

using UnityEngine;

namespace UnityStandardAssets.Utility
{
    public class TimedObjectActivator : MonoBehaviour
    {
        public enum Action
        {
            Activate,
            Deactivate,
            Destroy,
            ReloadLevel,
            Call,
        }

        [System.Serializable]
        public class Entry
        {
            public GameObject target;
            public Action action;
            public float delay;
        }

        [System.Serializable]
        public class Entries
        {
            public Entry[] entries;
        }

        public Entries entries = new Entries();

        private void Awake()
        {
            foreach (var entry in entries.entries)
            {
                switch (entry.action)
                {
                    case Action.Activate:
                        // Coroutines belong to this component, so deactivating or destroying this
                        // GameObject before the delay cancels pending activate, deactivate and
                        // reload actions.
                        StartCoroutine(Activate(entry));
                        break;

                    case Action.Deactivate:
                        StartCoroutine(Deactivate(entry));
                        break;

                    case Action.Destroy:
                        // Unity schedules a delayed Destroy itself, so it still happens even if
                        // this object goes away first.
                        Object.Destroy(entry.target, entry.delay);
                        break;

                    case Action.ReloadLevel:
                        StartCoroutine(ReloadLevel(entry));
                        break;
                }
            }
        }

        private IEnumerator Activate(Entry entry)
        {
            // WaitForSeconds uses scaled time, so while Time.timeScale is 0 these actions wait.
            yield return new WaitForSeconds(entry.delay);
            entry.target.SetActive(true);
        }

        private IEnumerator Deactivate(Entry entry)
        {
            yield return new WaitForSeconds(entry.delay);
            entry.target.SetActive(false);
        }

        private IEnumerator ReloadLevel(Entry entry)
        {
            yield return new WaitForSeconds(entry.delay);
            Application.LoadLevel(Application.loadedLevel);
        }
    }
}
