/*
 * Destroys its own GameObject m_TimeOut seconds after Awake, first detaching its children when
 * m_DetachChildren is set, so they outlive it.
 */
using UnityEngine;

namespace UnityStandardAssets.Utility
{
    public class TimedObjectDestructor : MonoBehaviour
    {
        [SerializeField]
        private bool m_DetachChildren;
        [SerializeField]
        private float m_TimeOut = 1.0f;


        private void Awake()
        {
            // Invoke finds DestroyNow by name, so renaming that method silently stops the timer.
            Invoke("DestroyNow", m_TimeOut);
        }


        private void DestroyNow()
        {
            if (m_DetachChildren)
            {
                transform.DetachChildren();
            }
            DestroyObject(gameObject);
        }
    }
}
