/*
 * Controls a single road tile that the player rotates by clicking, and routes actors that walk
 * onto it. Each click steps currentDirection to another pair of exits and swaps the sprite. On
 * trigger entry the tile reads the actor's NavigationController source, picks the other exit of
 * the current pair as the new target and makes itself the new source. Per-actor flags make the
 * tile react once per visit: entering clears this tile's flag and re-arms the flags on all four
 * neighbours, so the actor can be handled again further along.
 */
using UnityEngine;

//Diese Klasse ist für die Ausrichtung der einzelnen Straßenstücke zuständig
public class RouteHandler : MonoBehaviour
{
    /// <summary>
    /// These are the neighbouring tiles or objects on each side, and Start treats a null side as
    /// the blocked side.
    /// </summary>
    public Transform north;
    public Transform east;
    public Transform south;
    public Transform west;
    public SpriteManager spriteManager;
    public Direction currentDirection;
    public BlockedDirection blockedDirection;
    /// <summary>
    /// These are per-actor gates, where true means the next entry by that actor is handled and
    /// false means it is ignored until a neighbour re-arms it.
    /// </summary>
    public bool trigger4Coder = true;
    public bool trigger4Designer = true;
    public bool trigger4Sound = true;
    // Use this for initialization
	void Start ()
    {
        // Start picks the first missing neighbour in the order north, west, south, east. With no
        // missing side the inspector value of blockedDirection is kept, and with several missing
        // sides only the first one counts.
        if (north == null)
        {
            blockedDirection = BlockedDirection.north;
        }else if (west == null)
        {
            blockedDirection = BlockedDirection.west;
        } else if(south == null)
        {
            blockedDirection = BlockedDirection.south;
        }
        else if(east == null)
        {
            blockedDirection = BlockedDirection.east;
        }

        // Shows the sprite for the starting direction before any click.
        updateSprite();
	}
	
	// Update is called once per frame
	void Update ()
    {
	}

    //Die ForceFields der an dieses Straßenstück angrenzenden Straßenstücke und AktionObjekte sollen die Figur nach Ankunft bzw. Verlassen auch wieder weiterbewegen, normalerweise reicht es nicht aus das ForceField nur am passierten Element zu verändern
    private void ActivateTrigger(Transform t, Actor actor)
    {
        // Only one component is re-armed: a RouteHandler takes precedence over a CornerHandler,
        // which takes precedence over an ActionObject, and a null neighbour is skipped.
        if (t != null)
        {
            RouteHandler rh = t.gameObject.GetComponent<RouteHandler>();
            CornerHandler ch = t.gameObject.GetComponent<CornerHandler>();
            ActionObject ao = t.gameObject.GetComponent<ActionObject>();
            if (rh != null)
            {
                if (actor == Actor.coder)
                {
                    rh.trigger4Coder = true;
                }
                else if (actor == Actor.designer)
                {
                    rh.trigger4Designer = true;
                } else if(actor == Actor.sound)
                {
                    rh.trigger4Sound = true;
                }
            }
            else if (ch != null)
            {
                if (actor == Actor.coder)
                {
                    ch.trigger4Coder = true;
                }
                else if (actor == Actor.designer)
                {
                    ch.trigger4Designer = true;
                } else if(actor == Actor.sound)
                {
                    ch.trigger4Sound = true;
                }
            }
            else if(ao != null)
            {
                if (actor == Actor.coder)
                {
                    ao.trigger4Coder = true;
                }
                else if (actor == Actor.designer)
                {
                    ao.trigger4Designer = true;
                } else if(actor == Actor.sound)
                {
                    ao.trigger4Sound = true;
                }
            }
        }
    }

    void OnTriggerEnter(Collider other)
    {
        Actor tmpActor = other.GetComponent<NavigationController>().actor;
        
        //Die Funktion wird je Aktor nur einmal aufgerufen. Bei der zweiten Ankunft mir dem aktuellen Namen, soll sich dieser weiterbewegen
        if (tmpActor == Actor.coder)
        {
            if (!trigger4Coder) return;
        }else if(tmpActor == Actor.designer)
        {
            if (!trigger4Designer) return;
        } else if(tmpActor == Actor.sound)
        {
            if (!trigger4Sound) return;
        }

        // The lookup needs the old source, so source is overwritten only after the new target is
        // set.
        other.GetComponent<NavigationController>().target = findTargetFromSource(other.GetComponent<NavigationController>().source, other.GetComponent<NavigationController>().target);
        other.GetComponent<NavigationController>().source = this.transform;

        if (tmpActor == Actor.coder)
        {
            // The flag is cleared after routing, so further trigger entries during the same visit
            // are ignored.
            trigger4Coder = false;
        }else if(tmpActor == Actor.designer)
        {
            trigger4Designer = false;
        } else if(tmpActor == Actor.sound)
        {
            trigger4Sound = false;
        }


        // All four sides are re-armed, including the one just left, so whichever tile the actor
        // reaches next will handle it.
        ActivateTrigger(north, tmpActor);
        ActivateTrigger(east, tmpActor);
        ActivateTrigger(south, tmpActor);
        ActivateTrigger(west, tmpActor);
    }

    //Die Hilfsfunktion sucht das Ziel, welches nicht die Quelle ist
    private Transform findTargetFromSource(Transform source, Transform target)
    {
        // Returns the other exit of the current pair. For example, with westSouth and source west
        // the target becomes south. A source outside the pair is returned unchanged, which sends
        // the actor back where it came from, and an unmatched direction yields null.
        if(currentDirection == Direction.westEast)
        {
            if (source == east) return west;
            if (source == west) return east;
            return source;
        }
        
        if(currentDirection == Direction.northSouth)
        {
            if (source == north) return south;
            if (source == south) return north;
            return source;
        }

        if (currentDirection == Direction.westSouth)
        {
            if (source == west) return south;
            if (source == south) return west;
            return source;
        }
        
        if (currentDirection == Direction.eastSouth)
        {
            if (source == east) return south;
            if (source == south) return east;
            return source;
        }
        
        if (currentDirection == Direction.westNorth)
        {
            if (source == west) return north;
            if (source == north) return west;
            return source;
        }
        
        if (currentDirection == Direction.eastNorth)
        {
            if (source == east) return north;
            if (source == north) return east;
            return source;
        }
        
        return null;
    }

    public void OnMouseDown()
    {
        // Without a blocked side involved, each click steps through the cycle westEast, westSouth,
        // westNorth, northSouth, eastNorth, eastSouth. The blocked checks swap in another state:
        // with south blocked, clicks cycle westEast, westNorth, eastNorth, and with north blocked
        // they cycle westEast, westSouth, eastSouth.
        if (currentDirection == Direction.westEast)
        {
            if (blockedDirection == BlockedDirection.south)
            {
                currentDirection = Direction.westNorth;
            }
            else
            {
                currentDirection = Direction.westSouth;
            }
        }
        else if (currentDirection == Direction.westSouth)
        {
            if (blockedDirection == BlockedDirection.north)
            {
                currentDirection = Direction.eastSouth;
            }
            else
            {
                currentDirection = Direction.westNorth;
            }
        }
        else if (currentDirection == Direction.westNorth)
        {
            if (blockedDirection == BlockedDirection.south)
            {
                currentDirection = Direction.eastNorth;
            }
            else
            {
                currentDirection = Direction.northSouth;
            }
        }
        else if (currentDirection == Direction.northSouth)
        {
            // With east blocked the loop settles on westSouth, westNorth, northSouth. With west
            // blocked, eastSouth turns to northSouth, giving northSouth, eastNorth, eastSouth.
            if (blockedDirection == BlockedDirection.east)
            {
                currentDirection = Direction.westSouth;
            }
            else
            {
                currentDirection = Direction.eastNorth;
            }
        }
        else if (currentDirection == Direction.eastNorth)
        {
            if (blockedDirection == BlockedDirection.south)
            {
                currentDirection = Direction.westEast;
            }
            else
            {
                currentDirection = Direction.eastSouth;
            }
        }
        else if (currentDirection == Direction.eastSouth)
        {
            if (blockedDirection == BlockedDirection.west)
            {
                currentDirection = Direction.northSouth;
            }
            else
            {
                currentDirection = Direction.westEast;
            }
        }

        updateSprite();
    }

    private void updateSprite()
    {

        // Each direction has a matching sprite field on the SpriteManager, and an unmatched value
        // leaves the current sprite in place.
        if (currentDirection == Direction.westEast)
        {
            GetComponent<SpriteRenderer>().sprite = spriteManager.westEast;
        }
        else if (currentDirection == Direction.westSouth)
        {
            GetComponent<SpriteRenderer>().sprite = spriteManager.westSouth;
        }
        else if (currentDirection == Direction.westNorth)
        {
            GetComponent<SpriteRenderer>().sprite = spriteManager.westNorth;
        }
        else if (currentDirection == Direction.northSouth)
        {
            GetComponent<SpriteRenderer>().sprite = spriteManager.northSouth;
        }
        else if (currentDirection == Direction.eastNorth)
        {
            GetComponent<SpriteRenderer>().sprite = spriteManager.eastNorth;
        }
        else if (currentDirection == Direction.eastSouth)
        {
            GetComponent<SpriteRenderer>().sprite = spriteManager.eastSouth;
        }
    }

    /// <summary>
    /// Within this class it is set in Start and read by OnMouseDown.
    /// </summary>
    public enum BlockedDirection
    {
        north = 0,
        east = 1,
        south = 2,
        west = 3
    }

    /// <summary>
    /// Each value names the two exits a tile connects, and findTargetFromSource, OnMouseDown and
    /// updateSprite all branch on it.
    /// </summary>
    public enum Direction
    {
        westEast = 0,
        northSouth = 1,
        westSouth = 2,
        eastSouth = 3,
        westNorth = 4,
        eastNorth = 5
    }
}
