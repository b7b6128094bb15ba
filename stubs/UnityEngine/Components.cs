// Stand-in for the Unity engine (the host, not rebuilt): the physics, sound and contact types that
// src/ uses, with no simulation.
namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        /// <summary>How many clips were played.</summary>
        public int played;

        public void PlayOneShot(AudioClip clip)
        {
            played++;
        }
    }

    public class Collision
    {
        /// <summary>The other object of the contact.</summary>
        public GameObject gameObject;
    }
}
