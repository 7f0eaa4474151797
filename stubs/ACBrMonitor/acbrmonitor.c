/* Stand-in for the ACBr Monitor Plus printing program (plain). Listens on 127.0.0.1:3434 for
 * commands ending in "\r\n.\r\n"; SAT.ImprimirExtratoVenda(xml,printer) and
 * SAT.ImprimirExtratoCancelamento(xmlVenda,xmlCancelamento,printer) append a plain-text extract
 * to <printer>.txt beside this program (padrao.txt for an empty printer name). It greets each
 * client and answers each command with "OK: ..." or "ERRO: ...", each ended by ETX (char 3).
 * It ends after 60 seconds without a client. Built by the SAT project as
 * lib/AcBrMonitorPlus/ACBrMonitor.exe. */
#include <arpa/inet.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/select.h>
#include <unistd.h>

static char folder[4096];

static char *read_file(const char *path) {
    FILE *f = fopen(path, "rb");
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    long n = ftell(f);
    rewind(f);
    char *s = calloc(n + 1, 1);
    fread(s, 1, n, f);
    fclose(f);
    return s;
}

/* Copies the text of the first <tag> at or after from into out; returns the end of it, or NULL. */
static const char *tag(const char *from, const char *name, char *out, size_t size) {
    char open[64];
    snprintf(open, sizeof open, "<%s>", name);
    const char *s = from ? strstr(from, open) : NULL;
    out[0] = 0;
    if (!s) return NULL;
    s += strlen(open);
    const char *e = strchr(s, '<');
    size_t n = (size_t)(e - s) < size - 1 ? (size_t)(e - s) : size - 1;
    memcpy(out, s, n);
    out[n] = 0;
    return e;
}

static void attribute(const char *xml, const char *name, char *out, size_t size) {
    char key[64];
    snprintf(key, sizeof key, "%s=\"", name);
    const char *s = strstr(xml, key), *e;
    out[0] = 0;
    if (!s || !(e = strchr(s += strlen(key), '"'))) return;
    snprintf(out, size, "%.*s", (int)(e - s), s);
}

static void sale(FILE *out, const char *xml) {
    char v[1024], w[256];
    const char *p;
    attribute(xml, "Id", w, sizeof w);
    fprintf(out, "CUPOM FISCAL ELETRONICO - SAT\n");
    p = tag(strstr(xml, "<emit>"), "CNPJ", v, sizeof v);
    fprintf(out, "Emitente CNPJ: %s\n", v);
    tag(p, "IE", v, sizeof v);
    fprintf(out, "IE: %s\n", v);
    tag(xml, "nCFe", v, sizeof v);
    fprintf(out, "Extrato No. %s\n", v);
    for (p = strstr(xml, "<det "); p; p = strstr(p + 1, "<det ")) {
        char n[16] = "", prod[256], q[32], vu[32], vi[32];
        sscanf(p, "<det nItem=\"%15[^\"]", n);
        tag(p, "xProd", prod, sizeof prod);
        tag(p, "qCom", q, sizeof q);
        tag(p, "vUnCom", vu, sizeof vu);
        tag(p, "vItem", vi, sizeof vi);
        fprintf(out, "%s %s %s x %s = %s\n", n, prod, q, vu, vi);
        const char *end = strstr(p, "</det>");
        if (tag(p, "vDesc", v, sizeof v) && strstr(p, "<vDesc>") < end) fprintf(out, "   desconto %s\n", v);
    }
    const char *total = strstr(xml, "<total>");
    if (tag(total, "vDescSubtot", v, sizeof v)) fprintf(out, "Desconto sobre subtotal: %s\n", v);
    if (tag(total, "vAcresSubtot", v, sizeof v)) fprintf(out, "Acrescimo sobre subtotal: %s\n", v);
    tag(total, "vCFe", v, sizeof v);
    fprintf(out, "TOTAL R$ %s\n", v);
    for (p = strstr(xml, "<MP>"); p; p = strstr(p + 1, "<MP>")) {
        tag(p, "cMP", v, sizeof v);
        fprintf(out, "Pagamento %s: ", v);
        tag(p, "vMP", v, sizeof v);
        fprintf(out, "%s\n", v);
    }
    tag(xml, "vTroco", v, sizeof v);
    fprintf(out, "Troco: %s\n", v);
    tag(xml, "vCFeLei12741", v, sizeof v);
    fprintf(out, "Tributos aproximados: %s\n", v);
    fprintf(out, "Chave: %s\n", w + (strncmp(w, "CFe", 3) ? 0 : 3));
}

static int print(char *args, int cancellation) {
    char *part[3] = {0};
    int n = 0;
    for (char *tok = args; n < 3; n++) {
        part[n] = tok;
        tok = strchr(tok, ',');
        if (!tok) { n++; break; }
        *tok++ = 0;
    }
    if (n != (cancellation ? 3 : 2)) return 0;
    char *printer = part[n - 1], path[8192];
    for (char *c = printer; *c; c++) if (*c == '/') *c = '_';
    snprintf(path, sizeof path, "%s/%s.txt", folder, *printer ? printer : "padrao");
    char *sale_xml = read_file(part[0]), *canc_xml = cancellation ? read_file(part[1]) : NULL;
    FILE *out = NULL;
    int printed = sale_xml && (!cancellation || canc_xml) && (out = fopen(path, "a"));
    if (printed) {
        sale(out, sale_xml);
        if (cancellation) {
            char key[256];
            attribute(canc_xml, "chCanc", key, sizeof key);
            fprintf(out, "CANCELAMENTO\nChave do cupom cancelado: %s\n", key + 3);
        }
        fprintf(out, "----------------------------------------\n");
    }
    if (out) fclose(out);
    free(sale_xml);
    free(canc_xml);
    return printed;
}

static const char *command(char *cmd) {
    char *open = strchr(cmd, '('), *close = strrchr(cmd, ')');
    if (!open || !close) return "ERRO: Comando invalido\3";
    *open = *close = 0;
    int cancellation = !strcmp(cmd, "SAT.ImprimirExtratoCancelamento");
    if (!cancellation && strcmp(cmd, "SAT.ImprimirExtratoVenda")) return "ERRO: Comando nao suportado\3";
    return print(open + 1, cancellation) ? "OK: Extrato impresso\3" : "ERRO: Arquivo XML nao encontrado ou parametros invalidos\3";
}

int main(void) {
    ssize_t len = readlink("/proc/self/exe", folder, sizeof folder - 1);
    folder[len > 0 ? len : 0] = 0;
    *(strrchr(folder, '/') ? strrchr(folder, '/') : folder) = 0;
    int server = socket(AF_INET, SOCK_STREAM, 0), yes = 1;
    setsockopt(server, SOL_SOCKET, SO_REUSEADDR, &yes, sizeof yes);
    struct sockaddr_in addr = {.sin_family = AF_INET, .sin_port = htons(3434)};
    addr.sin_addr.s_addr = htonl(INADDR_LOOPBACK);
    if (bind(server, (struct sockaddr *)&addr, sizeof addr) || listen(server, 4)) return 1;
    freopen("/dev/null", "r", stdin);
    freopen("/dev/null", "w", stdout);
    freopen("/dev/null", "w", stderr);
    for (;;) {
        fd_set set;
        FD_ZERO(&set);
        FD_SET(server, &set);
        struct timeval idle = {60, 0};
        if (select(server + 1, &set, NULL, NULL, &idle) <= 0) return 0;
        int client = accept(server, NULL, NULL);
        const char *reply = "Esperando por comandos.\3";
        write(client, reply, strlen(reply));
        static char buf[65536];
        size_t used = 0;
        ssize_t got;
        while ((got = read(client, buf + used, sizeof buf - 1 - used)) > 0) {
            used += got;
            buf[used] = 0;
            char *end;
            while ((end = strstr(buf, "\r\n.\r\n"))) {
                *end = 0;
                reply = command(buf);
                write(client, reply, strlen(reply));
                used -= (end + 5 - buf);
                memmove(buf, end + 5, used + 1);
            }
        }
        close(client);
    }
}
