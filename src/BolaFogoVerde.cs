/// <summary>
/// The green kind of fireball.
/// </summary>
public class BolaFogoVerde : bolaFogo {
}
