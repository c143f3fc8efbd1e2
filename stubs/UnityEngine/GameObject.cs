/*
 * Stand-in for the Unity engine, not the engine: the objects of a scene and their components, with
 * only the members that the game's scripts and its start call.
 */
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.Video;

namespace UnityEngine {
    public class Object {
        /// <summary>
        /// The first component of type T on an object that is active in the loaded scene.
        /// </summary>
        public static T FindObjectOfType<T>() where T : Object {
            foreach(GameObject gameObject in SceneManager.objects) {
                if(gameObject.activeInHierarchy) {
                    foreach(Component component in gameObject.components) {
                        if(component is T found) {
                            return found;
                        }
                    }
                }
            }
            return null;
        }
    }

    public class Component : Object {
        public GameObject gameObject;
    }

    public class Behaviour : Component {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour {
    }

    public class Transform : Component {
        public Transform parent;
        public List<Transform> children = new List<Transform>();

        public void SetParent(Transform newParent) {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }
    }

    public class GameObject : Object {
        public string name;
        public string tag;
        public Transform transform;
        public List<Component> components = new List<Component>();

        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// A new object belongs to the loaded scene.
        /// </summary>
        public GameObject(string name) {
            this.name = name;
            transform = AddComponent<Transform>();
            SceneManager.objects.Add(this);
        }

        /// <summary>
        /// An object that becomes active in the hierarchy starts, from frame 0, every clip under it
        /// that plays on awake.
        /// </summary>
        public void SetActive(bool value) {
            bool wasActive = activeInHierarchy;
            activeSelf = value;
            if(!wasActive && activeInHierarchy) {
                Awake();
            }
        }

        void Awake() {
            foreach(Component component in components) {
                if(component is VideoPlayer player && player.playOnAwake) {
                    player.frame = 0;
                    player.Play();
                }
            }
            foreach(Transform child in transform.children) {
                if(child.gameObject.activeSelf) {
                    child.gameObject.Awake();
                }
            }
        }

        public T AddComponent<T>() where T : Component, new() {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component {
            foreach(Component component in components) {
                if(component is T found) {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Looks at this object first, then at its active children, depth first.
        /// </summary>
        public T GetComponentInChildren<T>() where T : Component {
            T found = GetComponent<T>();
            foreach(Transform child in transform.children) {
                if(found == null && child.gameObject.activeSelf) {
                    found = child.gameObject.GetComponentInChildren<T>();
                }
            }
            return found;
        }

        /// <summary>
        /// Like FindGameObjectsWithTag, this sees only objects active in the hierarchy.
        /// </summary>
        public static GameObject Find(string name) {
            foreach(GameObject gameObject in SceneManager.objects) {
                if(gameObject.name == name && gameObject.activeInHierarchy) {
                    return gameObject;
                }
            }
            return null;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag) {
            return SceneManager.objects.FindAll(gameObject => gameObject.tag == tag && gameObject.activeInHierarchy).ToArray();
        }
    }
}
