-- Sample rows for trying the programs: the shared data source of new dashboards (BISISTEMA row 1)
-- and one stored dashboard. Load after BI.sql: sqlite3 bi.db < database/exemplo.sql
INSERT INTO BISISTEMA (ID, DATASOURCE) VALUES (1, '<Dashboard><Title Text=""/><Items/></Dashboard>');
INSERT INTO BIDASHBOARDS (IDDASHBOARD, DESCRICAOTITULO, ARQUIVO) VALUES (1, 'Vendas',
  '<Dashboard><Title Text="Vendas"/><Parameters><Parameter Name="Ano" Value="2025"/></Parameters><Items><Grid ComponentName="gridVendas"/><Chart ComponentName="chartRegioes"/></Items></Dashboard>');
-- Three schedules for the schedule runner (SyneLor.exe 1, 2 or 3): 1 mails dashboard 1 as a PDF,
-- 2 runs a command, 3 mails one message per row of its command (placeholders #COLUMN#).
INSERT INTO BIAGENDAMENTOSXDISPAROS (IDDISPARO, COMANDOCONDICAO) VALUES (1, ' '), (2, ' '), (3, 'SELECT 1');
INSERT INTO BIAGENDAMENTOS (IDAGENDAMENTO, IDDISPARO, IDTIPOACAO, DESCRICAOTITULO, DESCRICAOINFORMACAO) VALUES
  (1, 1, 1, 'Vendas por e-mail', ''), (2, 2, 2, 'Processo', ''), (3, 3, 3, 'Vendas por cliente', '');
INSERT INTO BIAGENDAMENTOACAOEMAIL (IDAGENDAMENTOACAOEMAIL, IDAGENDAMENTO, EMAILPARA, EMAILCC, EMAILCCO, EMAILASSUNTO, EMAILCORPO) VALUES
  (1, 1, 'ana@example.com', 'bia@example.com', 'caio@example.com', 'Vendas', '<p>Segue o dashboard de vendas.</p>'),
  (3, 3, '#EMAIL#', '#CC#', '#CCO#', '#ASSUNTO#', '<p>Olá #NOME#, segue o seu dashboard.</p>');
INSERT INTO BIANEXOSXDASHBOARDS (IDANEXODASHBOARD, IDAGENDAMENTOACAOEMAIL, IDDASHBOARD, ITEMPORANEXO) VALUES (1, 1, 1, 0), (3, 3, 1, 1);
INSERT INTO BIDASHBOARDSXPARAMETROS (IDANEXODASHBOARD, NOMEPARAMETRO, CONTEUDOPARAMETRO) VALUES (1, 'Ano', '2026'), (3, 'Ano', '#PARAMETRO1#');
INSERT INTO BIAGENDAMENTOACAOPROCESSO (IDAGENDAMENTO, COMANDO) VALUES
  (2, 'UPDATE BISISTEMA SET DATASOURCE = DATASOURCE'),
  (3, 'SELECT ''ana@example.com'' AS EMAIL, ''Vendas de Ana'' AS ASSUNTO, '' '' AS CC, '' '' AS CCO, ''Ana'' AS NOME, ''2025'' AS PARAMETRO1 UNION ALL SELECT ''bia@example.com'', ''Vendas de Bia'', ''caio@example.com'', '' '', ''Bia'', ''2026''');
-- Users, profiles, reports and permissions (TalriLio, part 003): login ana, password segredo.
INSERT INTO BIPERFISUSUARIO (IDPERFILUSUARIO, DESCRICAO, ATIVO, OBSERVACOES) VALUES (1, 'Gerentes', 1, NULL), (2, 'Vendedores', 1, NULL);
INSERT INTO BIUSUARIOS (IDUSUARIO, DESCRICAO, ATIVO, LOGIN, SENHA, CAMINHOIMAGEM, EMAIL, IDPERFILUSUARIO, OBSERVACOES) VALUES
  (1, 'Ana Souza', 1, 'ana', 'segredo', NULL, 'ana@example.com', 1, NULL), (2, 'Bia Lima', 1, 'bia', 'outra', NULL, 'bia@example.com', 2, NULL);
INSERT INTO BIREPORTS (IDREPORT, DESCRICAOTITULO, DESCRICAOINFORMACAO, ATIVO, CAMINHOARQUIVO, OBSERVACOES) VALUES
  (1, 'Vendas', 'Vendas do mes', 1, 'vendas.repx', NULL), (2, 'Metas', 'Metas do ano', 0, 'metas.repx', NULL);
INSERT INTO BIPERMISSOESREPORTS (ID, IDREPORT, IDPERFILUSUARIO, IDUSUARIO, ATIVO, OBSERVACOES) VALUES
  (1, 1, 1, NULL, 1, NULL), (2, 1, NULL, 2, 1, NULL), (3, 2, 2, NULL, 0, NULL);
