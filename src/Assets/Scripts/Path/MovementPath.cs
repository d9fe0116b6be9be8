/*
 * Pairs an attack path with an escape path, with no logic of its own.
 */
using UnityEngine;

namespace AlveTo.Game.MyLovelyCheese {
public class MovementPath {

    public IPath AttackPath;
    public IPath EscapePath;

}
}
