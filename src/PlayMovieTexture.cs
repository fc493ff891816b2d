/*
 * Declares option enums for a movie texture's target, its autostart timing and its stop behavior.
 */
using UnityEngine;

public enum   	PlayMovieTextureTarget { gameobject, scene }
public enum 	PlayMovieTextureAutostartEnum { atStart, delayed, manual }
public enum   	PlayMovieTextureStopEnum { none, disableGameobject, destroyGameobject, customAction }
