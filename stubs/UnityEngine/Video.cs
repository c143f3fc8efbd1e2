/*
 * Stand-in for the Unity engine, not the engine: a video player without pictures. The start moves
 * a playing clip on one frame per engine frame and stops it on its last frame, frameCount - 1.
 */
namespace UnityEngine.Video {
    public class VideoPlayer : Behaviour {
        public long frame;
        public ulong frameCount;
        public bool playOnAwake = true;
        public bool isPlaying;

        public void Play() {
            isPlaying = true;
        }
    }
}
