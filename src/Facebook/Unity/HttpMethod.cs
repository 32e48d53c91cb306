/*
 * Lists the three HTTP verbs a request can be sent with.
 */
namespace Facebook.Unity {
    public enum HttpMethod {
        GET,
        POST,
        DELETE,
    }
}
