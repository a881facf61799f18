// Hur många färdigheter som är tränade (högst 8) och hur många som är expert (högst 3), i alla menyer tillsammans
public class Färdighetspoäng
{
    public static int tränad;
    public static int expert;
}
